/*
 * A bare ObjectVO subtype: it holds a row but declares no getters.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CStrengthenExpendVO : ObjectVO
    {
        public CStrengthenExpendVO()
        {

        }
    }
}
