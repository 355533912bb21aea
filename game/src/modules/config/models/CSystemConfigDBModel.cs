/*
 * Holds a config table whose rows become dbvo.CSystemConfigVO objects through the _objToVO
 * override; getCSystemConfigVO looks an id up and returns null when absent.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CSystemConfigDBModel : DBModel 
    {
        public CSystemConfigDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CSystemConfigVO>( objData );
		}

        public dbvo.CSystemConfigVO getCSystemConfigVO( int id )
        {
            return getById (id) as dbvo.CSystemConfigVO;
        }
    }
}
