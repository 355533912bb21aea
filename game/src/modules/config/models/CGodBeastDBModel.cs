/*
 * God beast rows always become CGodBeastVO, since _objToVO drops T; getCGodBeastVO casts the id
 * lookup, null if it does not match.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CGodBeastDBModel : DBModel 
    {
        public CGodBeastDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CGodBeastVO>( objData );
		}

        public dbvo.CGodBeastVO getCGodBeastVO( int id )
        {
            return getById (id) as dbvo.CGodBeastVO;
        }
    }
}
