/*
 * Pet shop week rows are converted to CPetShopWeekRandomVO whatever T is. getCPetShopWeekRandomVO
 * returns one by id, or null if the cast does not match.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CPetShopWeekRandomDBModel : DBModel 
    {
        public CPetShopWeekRandomDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CPetShopWeekRandomVO>( objData );
		}

        public dbvo.CPetShopWeekRandomVO getCPetShopWeekRandomVO( int id )
        {
            return getById (id) as dbvo.CPetShopWeekRandomVO;
        }
    }
}
