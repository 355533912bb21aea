/*
 * Reads a mining template row: its name, icon and level, the item and name of its drop, three
 * interval times, and a base time and gold for buying.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CMiningTempleteVO : ObjectVO
    {
        public CMiningTempleteVO()
        {

        }
        public string name { get { return m_objData["name"].ToString(); } }
        public string icon { get { return m_objData["icon"].ToString(); } }
        public int dropItemTempId { get { return int.Parse(m_objData["dropItemTempId"].ToString()); } }
        public string dropName { get { return m_objData["dropName"].ToString(); } }
        /// <summary>
        /// intervalTime, intervalTime2 and intervalTime3 are separate keys; the first one has no 1
        /// suffix.
        /// </summary>
        public int intervalTime { get { return int.Parse(m_objData["intervalTime"].ToString()); } }
        public int intervalTime2 { get { return int.Parse(m_objData["intervalTime2"].ToString()); } }
        public int intervalTime3 { get { return int.Parse(m_objData["intervalTime3"].ToString()); } }
        public int buyTimeBase { get { return int.Parse(m_objData["buyTimeBase"].ToString()); } }
        public int buyTimeBaseGold { get { return int.Parse(m_objData["buyTimeBaseGold"].ToString()); } }
        public int level { get { return int.Parse(m_objData["level"].ToString()); } }
    }
}
