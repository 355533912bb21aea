/*
 * Reads a boss group row: the boss id, avatar and star count, then one reward item with its count,
 * plus coin and exp.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CFamBossGroupVO : ObjectVO
    {
        public CFamBossGroupVO()
        {

        }
        public int bossid { get { return int.Parse(m_objData["bossid"].ToString()); } }
        public string bossAvatar { get { return m_objData["bossAvatar"].ToString(); } }
        public int bossStars { get { return int.Parse(m_objData["bossStars"].ToString()); } }
        /// <summary>
        /// rewardItem1 and rewardItem1Count go together, and only this single item pair is read.
        /// </summary>
        public int rewardItem1 { get { return int.Parse(m_objData["rewardItem1"].ToString()); } }
        public int rewardItem1Count { get { return int.Parse(m_objData["rewardItem1Count"].ToString()); } }
        public int rewardCoin { get { return int.Parse(m_objData["rewardCoin"].ToString()); } }
        public int rewardExp { get { return int.Parse(m_objData["rewardExp"].ToString()); } }
    }
}
