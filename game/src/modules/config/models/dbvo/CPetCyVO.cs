/*
 * Reads a row's resolveBackFragment and resolveBackStone, both parsed from its table as ints on
 * each read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CPetCyVO : ObjectVO
    {
        public CPetCyVO()
        {

        }
        public int resolveBackFragment { get { return int.Parse(m_objData["resolveBackFragment"].ToString()); } }
        public int resolveBackStone { get { return int.Parse(m_objData["resolveBackStone"].ToString()); } }
    }
}
