/*
 * Holds a table whose rows become dbvo.CvipVO objects via _objToVO; getCvipVO returns a row by id
 * or null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CvipDBModel : DBModel 
    {
        public CvipDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CvipVO>( objData );
		}

        public dbvo.CvipVO getCvipVO( int id )
        {
            return getById (id) as dbvo.CvipVO;
        }
    }
}
