/*
 * An ObjectVO subtype with no getters; rows set on it stay unread here.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CWorldEventsVO : ObjectVO
    {
        public CWorldEventsVO()
        {

        }
    }
}
