/*
 * Holds nothing but the inherited row table; no getters are defined.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CWingTempleteVO : ObjectVO
    {
        public CWingTempleteVO()
        {

        }
    }
}
