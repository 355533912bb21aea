/*
 * Reads a team fight row's id, fightLevel and fightMaxTimes, each parsed from text to an int on
 * access.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CTeamFightVO : ObjectVO
    {
        public CTeamFightVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int fightLevel { get { return int.Parse(m_objData["fightLevel"].ToString()); } }
        public int fightMaxTimes { get { return int.Parse(m_objData["fightMaxTimes"].ToString()); } }
    }
}
