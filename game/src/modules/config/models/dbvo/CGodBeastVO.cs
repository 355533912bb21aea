/*
 * Reads a god beast attribute row: its attributeType and its min and max value, with haveTwoValue
 * parsed as an int rather than a bool.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CGodBeastVO : ObjectVO
    {
        public CGodBeastVO()
        {

        }
        public int attributeType { get { return int.Parse(m_objData["attributeType"].ToString()); } }
        public int haveTwoValue { get { return int.Parse(m_objData["haveTwoValue"].ToString()); } }
        public int attributeMinValue { get { return int.Parse(m_objData["attributeMinValue"].ToString()); } }
        public int attributeMaxValue { get { return int.Parse(m_objData["attributeMaxValue"].ToString()); } }
    }
}
