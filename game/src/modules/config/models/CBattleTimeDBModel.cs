/*
 * Holds battle time rows. _objToVO turns each into a CBattleTimeVO whatever T is, and
 * getCBattleTimeVO casts an id's row back with as.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CBattleTimeDBModel : DBModel 
    {
        public CBattleTimeDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CBattleTimeVO>( objData );
		}

        public dbvo.CBattleTimeVO getCBattleTimeVO( int id )
        {
            return getById (id) as dbvo.CBattleTimeVO;
        }
    }
}
