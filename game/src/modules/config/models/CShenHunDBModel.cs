/*
 * Rows are converted to CShenHunVO whatever T asks for; getCShenHunVO returns one by id, or null
 * when the object differs.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CShenHunDBModel : DBModel 
    {
        public CShenHunDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CShenHunVO>( objData );
		}

        public dbvo.CShenHunVO getCShenHunVO( int id )
        {
            return getById (id) as dbvo.CShenHunVO;
        }
    }
}
