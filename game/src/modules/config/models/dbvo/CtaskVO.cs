/*
 * A task row holder that adds nothing to ObjectVO.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CtaskVO : ObjectVO
    {
        public CtaskVO()
        {

        }
    }
}
