/*
 * Converts every boss group row to CFamBossGroupVO, ignoring T; getCFamBossGroupVO returns null if
 * getById's result is not that type.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CFamBossGroupDBModel : DBModel 
    {
        public CFamBossGroupDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CFamBossGroupVO>( objData );
		}

        public dbvo.CFamBossGroupVO getCFamBossGroupVO( int id )
        {
            return getById (id) as dbvo.CFamBossGroupVO;
        }
    }
}
