/*
 * Wraps one row of a reward table. Each getter converts its column with int.Parse on every read,
 * so a non-numeric entry throws FormatException at read time, not when the table is loaded.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CArenaAwardVO : ObjectVO
    {
        public CArenaAwardVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int arenaType { get { return int.Parse(m_objData["arenaType"].ToString()); } }
        public int rankingLow { get { return int.Parse(m_objData["rankingLow"].ToString()); } }
        public int rankingMax { get { return int.Parse(m_objData["rankingMax"].ToString()); } }
        public int money { get { return int.Parse(m_objData["money"].ToString()); } }
        public int gold { get { return int.Parse(m_objData["gold"].ToString()); } }
        public int athleticPoint { get { return int.Parse(m_objData["athleticPoint"].ToString()); } }
        public int itemTempletId { get { return int.Parse(m_objData["itemTempletId"].ToString()); } }
        public int itemQuailty { get { return int.Parse(m_objData["itemQuailty"].ToString()); } }
        public int itemCounts { get { return int.Parse(m_objData["itemCounts"].ToString()); } }
        /// <summary>
        /// rankingBestGold is an extra column, parsed the same way as the others.
        /// </summary>
        public int rankingBestGold { get { return int.Parse(m_objData["rankingBestGold"].ToString()); } }
        
    }
}
