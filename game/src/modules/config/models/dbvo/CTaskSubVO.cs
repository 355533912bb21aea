/*
 * Has no getters of its own; it only inherits ObjectVO's row holder.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CTaskSubVO : ObjectVO
    {
        public CTaskSubVO()
        {

        }
    }
}
