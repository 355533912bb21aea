/*
 * Typed view of one attribute-group row. Every property reads its column and parses it as an int
 * on each access, so a bad value fails only when that property is read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CAddAttibuteGroupVO : ObjectVO
    {
        public CAddAttibuteGroupVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int groupId { get { return int.Parse(m_objData["groupId"].ToString()); } }
        public int attributeType { get { return int.Parse(m_objData["attributeType"].ToString()); } }
        /// <summary>
        /// haveTwoValue comes back as a plain int, not a bool.
        /// </summary>
        public int haveTwoValue { get { return int.Parse(m_objData["haveTwoValue"].ToString()); } }
        public int attMinValue { get { return int.Parse(m_objData["attMinValue"].ToString()); } }
        public int attMaxValue { get { return int.Parse(m_objData["attMaxValue"].ToString()); } }
        public int orNumber { get { return int.Parse(m_objData["orNumber"].ToString()); } }
        
    }
}
