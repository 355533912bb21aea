/*
 * Stores a config table as dbvo.CTaskSubVO records via the _objToVO override; getCTaskSubVO
 * returns the row for an id, or null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CTaskSubDBModel : DBModel 
    {
        public CTaskSubDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CTaskSubVO>( objData );
		}

        public dbvo.CTaskSubVO getCTaskSubVO( int id )
        {
            return getById (id) as dbvo.CTaskSubVO;
        }
    }
}
