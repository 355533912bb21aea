/*
 * Keeps a config table whose rows the _objToVO override turns into dbvo.CWingTempleteVO objects;
 * getCWingTempleteVO returns one by id or null.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CWingTempleteDBModel : DBModel 
    {
        public CWingTempleteDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CWingTempleteVO>( objData );
		}

        public dbvo.CWingTempleteVO getCWingTempleteVO( int id )
        {
            return getById (id) as dbvo.CWingTempleteVO;
        }
    }
}
