/*
 * Wraps one cost row. Every getter runs int.Parse on its column at each access, so values are not
 * cached and a non-numeric entry throws FormatException when that property is read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CBaptizeExpendVO : ObjectVO
    {
        public CBaptizeExpendVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int expendMoneyBase { get { return int.Parse(m_objData["expendMoneyBase"].ToString()); } }
        public int quailtyMoneyBase { get { return int.Parse(m_objData["quailtyMoneyBase"].ToString()); } }
        public int expendGoldBase { get { return int.Parse(m_objData["expendGoldBase"].ToString()); } }
        public int quailtyGoldBase { get { return int.Parse(m_objData["quailtyGoldBase"].ToString()); } }
        /// <summary>
        /// lockAttBaseGold and lockAttBaseGoldAdd are read as two separate columns; no sum is
        /// worked out here.
        /// </summary>
        public int lockAttBaseGold { get { return int.Parse(m_objData["lockAttBaseGold"].ToString()); } }
        public int lockAttBaseGoldAdd { get { return int.Parse(m_objData["lockAttBaseGoldAdd"].ToString()); } }
        public int expendItemId { get { return int.Parse(m_objData["expendItemId"].ToString()); } }
        public int expendItemPrice { get { return int.Parse(m_objData["expendItemPrice"].ToString()); } }
    }
}
