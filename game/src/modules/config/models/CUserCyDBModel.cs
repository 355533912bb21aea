/*
 * Uses the _objToVO override to store each table row as a dbvo.CUserCyVO; getCUserCyVO returns a
 * row by id or null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CUserCyDBModel : DBModel 
    {
        public CUserCyDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CUserCyVO>( objData );
		}

        public dbvo.CUserCyVO getCUserCyVO( int id )
        {
            return getById (id) as dbvo.CUserCyVO;
        }
    }
}
