/*
 * Typed view of one key row: cdKey is returned as stored text, while useFlg and keyType are parsed
 * as ints on every read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CCDKeyVO : ObjectVO
    {
        public CCDKeyVO()
        {

        }
        public string cdKey { get { return m_objData["cdKey"].ToString(); } }
        public int useFlg { get { return int.Parse(m_objData["useFlg"].ToString()); } }
        public int keyType { get { return int.Parse(m_objData["keyType"].ToString()); } }
    }
}
