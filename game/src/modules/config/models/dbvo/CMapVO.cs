/*
 * Reads a map row: id, chapterId and needLevel as ints, name and bossName as strings. The string
 * getters skip int.Parse but still throw on a missing key.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CMapVO : ObjectVO
    {
        public CMapVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int chapterId { get { return int.Parse(m_objData["chapterId"].ToString()); } }
        public string name { get { return m_objData["name"].ToString(); } }
        public string bossName { get { return m_objData["bossName"].ToString(); } }
        public int needLevel { get { return int.Parse(m_objData["needLevel"].ToString()); } }
    }
}
