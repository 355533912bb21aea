/*
 * Adds nothing beyond ObjectVO, so its stored row cannot be read through it.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CWingSkinVO : ObjectVO
    {
        public CWingSkinVO()
        {

        }
    }
}
