/*
 * Reads a guild fight operation row's effectValue and rewardGuildContribute, both parsed as ints.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CGuildFightOperationVO : ObjectVO
    {
        public CGuildFightOperationVO()
        {

        }
        public int effectValue { get { return int.Parse(m_objData["effectValue"].ToString()); } }
        public int rewardGuildContribute { get { return int.Parse(m_objData["rewardGuildContribute"].ToString()); } }
    }
}
