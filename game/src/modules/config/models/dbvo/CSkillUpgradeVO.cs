/*
 * Adds nothing to ObjectVO; its row table has no readers here.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CSkillUpgradeVO : ObjectVO
    {
        public CSkillUpgradeVO()
        {

        }
    }
}
