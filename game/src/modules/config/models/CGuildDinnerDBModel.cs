/*
 * Builds a CGuildDinnerVO from each dinner row, whatever T is, so getCGuildDinnerVO can cast
 * getById's result; any other type gives null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CGuildDinnerDBModel : DBModel 
    {
        public CGuildDinnerDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CGuildDinnerVO>( objData );
		}

        public dbvo.CGuildDinnerVO getCGuildDinnerVO( int id )
        {
            return getById (id) as dbvo.CGuildDinnerVO;
        }
    }
}
