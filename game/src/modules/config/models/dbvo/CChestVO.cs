/*
 * Typed view of one row with three id and count pairs. The droupId columns are parsed as ints,
 * while the droupNum columns are returned as raw text for the caller to interpret.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CChestVO : ObjectVO
    {
        public CChestVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int keysId { get { return int.Parse(m_objData["keysId"].ToString()); } }
        public int droupId1 { get { return int.Parse(m_objData["droupId1"].ToString()); } }
        public string droupNum1 { get { return m_objData["droupNum1"].ToString(); } }
        public int droupId2 { get { return int.Parse(m_objData["droupId2"].ToString()); } }
        public string droupNum2 { get { return m_objData["droupNum2"].ToString(); } }
        public int droupId3 { get { return int.Parse(m_objData["droupId3"].ToString()); } }
        public string droupNum3 { get { return m_objData["droupNum3"].ToString(); } }
    }
}
