/*
 * Reads a vip row's buyMoney and teamFight, both parsed to ints from the row's table.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CvipVO : ObjectVO
    {
        public CvipVO()
        {

        }
        public int buyMoney { get { return int.Parse(m_objData["buyMoney"].ToString()); } }
        public int teamFight { get { return int.Parse(m_objData["teamFight"].ToString()); } }
    }
}
