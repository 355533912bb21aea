/*
 * Typed view of a row with two integer columns, both parsed on each read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CBeastFamVO : ObjectVO
    {
        public CBeastFamVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int bossGroup { get { return int.Parse(m_objData["bossGroup"].ToString()); } }
    }
}
