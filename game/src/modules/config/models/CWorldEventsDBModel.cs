/*
 * Builds dbvo.CWorldEventsVO records from the parsed table through the _objToVO override;
 * getCWorldEventsVO returns the matching record or null for unknown ids.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CWorldEventsDBModel : DBModel 
    {
        public CWorldEventsDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CWorldEventsVO>( objData );
		}

        public dbvo.CWorldEventsVO getCWorldEventsVO( int id )
        {
            return getById (id) as dbvo.CWorldEventsVO;
        }
    }
}
