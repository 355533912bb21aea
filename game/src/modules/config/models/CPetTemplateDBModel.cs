/*
 * Pet template rows become CPetTemplateVO, with T ignored; getCPetTemplateVO casts getById's
 * result and yields null for any other type.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CPetTemplateDBModel : DBModel 
    {
        public CPetTemplateDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CPetTemplateVO>( objData );
		}

        public dbvo.CPetTemplateVO getCPetTemplateVO( int id )
        {
            return getById (id) as dbvo.CPetTemplateVO;
        }
    }
}
