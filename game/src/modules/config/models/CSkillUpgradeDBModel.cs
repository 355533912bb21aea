/*
 * Wraps one config table whose _objToVO override makes every record a dbvo.CSkillUpgradeVO;
 * getCSkillUpgradeVO returns the record for an id, or null if there is none.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CSkillUpgradeDBModel : DBModel 
    {
        public CSkillUpgradeDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CSkillUpgradeVO>( objData );
		}

        public dbvo.CSkillUpgradeVO getCSkillUpgradeVO( int id )
        {
            return getById (id) as dbvo.CSkillUpgradeVO;
        }
    }
}
