/*
 * Every row of this table becomes a dbvo.CbuffVO through the _objToVO override; getCbuffVO returns
 * it by id, or null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CbuffDBModel : DBModel 
    {
        public CbuffDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CbuffVO>( objData );
		}

        public dbvo.CbuffVO getCbuffVO( int id )
        {
            return getById (id) as dbvo.CbuffVO;
        }
    }
}
