/*
 * Reads the petId of a pet shop week row, as an int.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CPetShopWeekRandomVO : ObjectVO
    {
        public CPetShopWeekRandomVO()
        {

        }
        public int petId { get { return int.Parse(m_objData["petId"].ToString()); } }
    }
}
