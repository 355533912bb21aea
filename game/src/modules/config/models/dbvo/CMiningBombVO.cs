/*
 * Reads a mining bomb row: its id and itemTempletId, plus the dropName and dropCount, with the
 * numbers parsed to ints.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CMiningBombVO : ObjectVO
    {
        public CMiningBombVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int itemTempletId { get { return int.Parse(m_objData["itemTempletId"].ToString()); } }
        public string dropName { get { return m_objData["dropName"].ToString(); } }
        public int dropCount { get { return int.Parse(m_objData["dropCount"].ToString()); } }
    }
}
