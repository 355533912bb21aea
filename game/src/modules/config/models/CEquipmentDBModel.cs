/*
 * Equipment rows are built as CEquipmentVO no matter which T is passed; getCEquipmentVO looks one
 * up by id and casts it.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CEquipmentDBModel : DBModel 
    {
        public CEquipmentDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CEquipmentVO>( objData );
		}

        public dbvo.CEquipmentVO getCEquipmentVO( int id )
        {
            return getById (id) as dbvo.CEquipmentVO;
        }
    }
}
