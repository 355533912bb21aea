/*
 * Help rows become CHelpVO whatever T is; getCHelpVO returns the row for an id, or null when as
 * finds another type.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CHelpDBModel : DBModel 
    {
        public CHelpDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CHelpVO>( objData );
		}

        public dbvo.CHelpVO getCHelpVO( int id )
        {
            return getById (id) as dbvo.CHelpVO;
        }
    }
}
