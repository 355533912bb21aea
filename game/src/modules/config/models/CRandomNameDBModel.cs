/*
 * Random name rows are built as CRandomNameVO regardless of T, and getCRandomNameVO returns one by
 * id, or null on a mismatch.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CRandomNameDBModel : DBModel 
    {
        public CRandomNameDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CRandomNameVO>( objData );
		}

        public dbvo.CRandomNameVO getCRandomNameVO( int id )
        {
            return getById (id) as dbvo.CRandomNameVO;
        }
    }
}
