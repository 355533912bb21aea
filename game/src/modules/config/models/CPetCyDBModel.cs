/*
 * Rows become CPetCyVO regardless of T; getCPetCyVO returns the id's row, or null when it is not a
 * CPetCyVO.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CPetCyDBModel : DBModel 
    {
        public CPetCyDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CPetCyVO>( objData );
		}

        public dbvo.CPetCyVO getCPetCyVO( int id )
        {
            return getById (id) as dbvo.CPetCyVO;
        }
    }
}
