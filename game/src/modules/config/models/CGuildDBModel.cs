/*
 * Guild config rows are stored as CGuildVO regardless of T; getCGuildVO returns the id's row, or
 * null on a type mismatch.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CGuildDBModel : DBModel 
    {
        public CGuildDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CGuildVO>( objData );
		}

        public dbvo.CGuildVO getCGuildVO( int id )
        {
            return getById (id) as dbvo.CGuildVO;
        }
    }
}
