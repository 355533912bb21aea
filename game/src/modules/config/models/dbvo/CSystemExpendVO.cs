/*
 * Reads a system expend row's systemId, times and gold, each parsed to an int from the row's
 * table.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CSystemExpendVO : ObjectVO
    {
        public CSystemExpendVO()
        {

        }
        public int systemId { get { return int.Parse(m_objData["systemId"].ToString()); } }
        public int times { get { return int.Parse(m_objData["times"].ToString()); } }
        public int gold { get { return int.Parse(m_objData["gold"].ToString()); } }
    }
}
