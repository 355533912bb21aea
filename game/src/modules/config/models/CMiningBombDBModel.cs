/*
 * Mining bomb rows are made into CMiningBombVO, ignoring T; getCMiningBombVO casts getById's
 * result and gives null on a mismatch.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CMiningBombDBModel : DBModel 
    {
        public CMiningBombDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CMiningBombVO>( objData );
		}

        public dbvo.CMiningBombVO getCMiningBombVO( int id )
        {
            return getById (id) as dbvo.CMiningBombVO;
        }
    }
}
