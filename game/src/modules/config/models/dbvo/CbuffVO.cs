/*
 * Holds a buff row through ObjectVO but defines no getters for it.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CbuffVO : ObjectVO
    {
        public CbuffVO()
        {

        }
    }
}
