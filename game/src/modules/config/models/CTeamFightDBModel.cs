/*
 * Rows of this config table become dbvo.CTeamFightVO objects through the _objToVO override;
 * getCTeamFightVO returns one by id, null if missing.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CTeamFightDBModel : DBModel 
    {
        public CTeamFightDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CTeamFightVO>( objData );
		}

        public dbvo.CTeamFightVO getCTeamFightVO( int id )
        {
            return getById (id) as dbvo.CTeamFightVO;
        }
    }
}
