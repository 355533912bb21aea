/*
 * Holds a config table as dbvo.CactivityVO records, the type set by the _objToVO override;
 * getCactivityVO returns a row by id, or null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CactivityDBModel : DBModel 
    {
        public CactivityDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CactivityVO>( objData );
		}

        public dbvo.CactivityVO getCactivityVO( int id )
        {
            return getById (id) as dbvo.CactivityVO;
        }
    }
}
