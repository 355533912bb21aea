/*
 * Pay config store: rows become CCDPayVO regardless of T, and getCCDPayVO yields null when the
 * id's object is not one.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CCDPayDBModel : DBModel 
    {
        public CCDPayDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CCDPayVO>( objData );
		}

        public dbvo.CCDPayVO getCCDPayVO( int id )
        {
            return getById (id) as dbvo.CCDPayVO;
        }
    }
}
