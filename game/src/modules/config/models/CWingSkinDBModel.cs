/*
 * Config table held as dbvo.CWingSkinVO records because _objToVO fixes the record type;
 * getCWingSkinVO returns the row for an id, or null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CWingSkinDBModel : DBModel 
    {
        public CWingSkinDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CWingSkinVO>( objData );
		}

        public dbvo.CWingSkinVO getCWingSkinVO( int id )
        {
            return getById (id) as dbvo.CWingSkinVO;
        }
    }
}
