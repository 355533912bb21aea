/*
 * Turns the parsed table into dbvo.CSystemExpendVO records through the _objToVO override, and
 * getCSystemExpendVO fetches one by id or gives null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CSystemExpendDBModel : DBModel 
    {
        public CSystemExpendDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CSystemExpendVO>( objData );
		}

        public dbvo.CSystemExpendVO getCSystemExpendVO( int id )
        {
            return getById (id) as dbvo.CSystemExpendVO;
        }
    }
}
