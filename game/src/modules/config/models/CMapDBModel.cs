/*
 * Map rows are converted to CMapVO regardless of T, and getCMapVO returns one by id or null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CMapDBModel : DBModel 
    {
        public CMapDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CMapVO>( objData );
		}

        public dbvo.CMapVO getCMapVO( int id )
        {
            return getById (id) as dbvo.CMapVO;
        }
    }
}
