/*
 * Every guild fight operation row becomes a CGuildFightOperationVO, with T ignored.
 * getCGuildFightOperationVO hands one back by id, or null if the cast fails.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CGuildFightOperationDBModel : DBModel 
    {
        public CGuildFightOperationDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CGuildFightOperationVO>( objData );
		}

        public dbvo.CGuildFightOperationVO getCGuildFightOperationVO( int id )
        {
            return getById (id) as dbvo.CGuildFightOperationVO;
        }
    }
}
