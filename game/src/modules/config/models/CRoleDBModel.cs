/*
 * Role rows become the shared CRoleVO rather than a dbvo type, whatever T is; getCRoleVO casts an
 * id lookup back to it.
 */
using teltabex.vo;
using game.common.vo;

namespace game.modules.config.models
{
    public class CRoleDBModel : DBModel 
    {
        public CRoleDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<CRoleVO>( objData );
		}

        public CRoleVO getCRoleVO( int id )
        {
            return getById (id) as CRoleVO;
        }
    }
}
