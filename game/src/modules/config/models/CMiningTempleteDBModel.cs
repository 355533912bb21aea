/*
 * Stores mining template rows as CMiningTempleteVO whatever T says; getCMiningTempleteVO returns
 * one by id, or null if the object is another type.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CMiningTempleteDBModel : DBModel 
    {
        public CMiningTempleteDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CMiningTempleteVO>( objData );
		}

        public dbvo.CMiningTempleteVO getCMiningTempleteVO( int id )
        {
            return getById (id) as dbvo.CMiningTempleteVO;
        }
    }
}
