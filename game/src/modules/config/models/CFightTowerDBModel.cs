/*
 * Stores fight tower rows as CFightTowerVO whatever T asks for. getCFightTowerVO fetches one by id
 * through an as cast, giving null on a mismatch.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CFightTowerDBModel : DBModel 
    {
        public CFightTowerDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CFightTowerVO>( objData );
		}

        public dbvo.CFightTowerVO getCFightTowerVO( int id )
        {
            return getById (id) as dbvo.CFightTowerVO;
        }
    }
}
