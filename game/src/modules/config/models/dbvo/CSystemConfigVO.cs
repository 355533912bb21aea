/*
 * Reads canUseTimes from a system config row, parsed to an int on each read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CSystemConfigVO : ObjectVO
    {
        public CSystemConfigVO()
        {

        }
        public int canUseTimes { get { return int.Parse(m_objData["canUseTimes"].ToString()); } }
    }
}
