/*
 * Only inherits ObjectVO; no key of the row is exposed.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CactivityVO : ObjectVO
    {
        public CactivityVO()
        {

        }
    }
}
