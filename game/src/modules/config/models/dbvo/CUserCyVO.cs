/*
 * Declares no readers; only ObjectVO's data setter applies to it.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CUserCyVO : ObjectVO
    {
        public CUserCyVO()
        {

        }
    }
}
