/*
 * Keeps one config table as dbvo.CStrengthenExpendVO records, because the _objToVO override
 * ignores the type parse passes; the getter returns null for unknown ids.
 */
using teltabex.vo;

namespace game.modules.config.models
{
    public class CStrengthenExpendDBModel : DBModel 
    {
        public CStrengthenExpendDBModel () 
        {
        }

		protected override void _objToVO<T>( object objData )
		{
			base._objToVO<dbvo.CStrengthenExpendVO>( objData );
		}

        public dbvo.CStrengthenExpendVO getCStrengthenExpendVO( int id )
        {
            return getById (id) as dbvo.CStrengthenExpendVO;
        }
    }
}
