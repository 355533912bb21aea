/*
 * Monster rows always become CMonsterVO, since T is not used; getCMonsterVO looks one up by id and
 * casts it with as.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CMonsterDBModel : DBModel 
    {
        public CMonsterDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CMonsterVO>( objData );
		}

        public dbvo.CMonsterVO getCMonsterVO( int id )
        {
            return getById (id) as dbvo.CMonsterVO;
        }
    }
}
