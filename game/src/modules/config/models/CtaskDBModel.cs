/*
 * Stores a config table as dbvo.CtaskVO records through the _objToVO override; getCtaskVO returns
 * a row by id, or null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CtaskDBModel : DBModel 
    {
        public CtaskDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CtaskVO>( objData );
		}

        public dbvo.CtaskVO getCtaskVO( int id )
        {
            return getById (id) as dbvo.CtaskVO;
        }
    }
}
