/*
 * Reads only a ShenHun row's stage, parsed to an int.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CShenHunVO : ObjectVO
    {
        public CShenHunVO()
        {

        }
        public int stage { get { return int.Parse(m_objData["stage"].ToString()); } }
    }
}
