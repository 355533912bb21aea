/*
 * Typed view of one key-type row. The two mail getters return their text as stored, while every
 * other getter runs int.Parse on its column at each access, so a non-numeric value throws
 * FormatException only when that property is read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CCDKeyTypeVO : ObjectVO
    {
        public CCDKeyTypeVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public string mailtitle { get { return m_objData["mailtitle"].ToString(); } }
        public string mailcontent { get { return m_objData["mailcontent"].ToString(); } }
        public int coin { get { return int.Parse(m_objData["coin"].ToString()); } }
        public int gold { get { return int.Parse(m_objData["gold"].ToString()); } }
        public int vipExp { get { return int.Parse(m_objData["vipExp"].ToString()); } }
        public int vipLevel { get { return int.Parse(m_objData["vipLevel"].ToString()); } }
        /// <summary>
        /// Five item slots follow, each read as three separate int columns (item, quilty, count);
        /// nothing here skips empty slots, so every column must hold a number when it is read.
        /// </summary>
        public int item1 { get { return int.Parse(m_objData["item1"].ToString()); } }
        public int item1quilty { get { return int.Parse(m_objData["item1quilty"].ToString()); } }
        public int item1count { get { return int.Parse(m_objData["item1count"].ToString()); } }
        public int item2 { get { return int.Parse(m_objData["item2"].ToString()); } }
        public int item2quilty { get { return int.Parse(m_objData["item2quilty"].ToString()); } }
        public int item2count { get { return int.Parse(m_objData["item2count"].ToString()); } }
        public int item3 { get { return int.Parse(m_objData["item3"].ToString()); } }
        public int item3quilty { get { return int.Parse(m_objData["item3quilty"].ToString()); } }
        public int item3count { get { return int.Parse(m_objData["item3count"].ToString()); } }
        public int item4 { get { return int.Parse(m_objData["item4"].ToString()); } }
        public int item4quilty { get { return int.Parse(m_objData["item4quilty"].ToString()); } }
        public int item4count { get { return int.Parse(m_objData["item4count"].ToString()); } }
        public int item5 { get { return int.Parse(m_objData["item5"].ToString()); } }
        public int item5quilty { get { return int.Parse(m_objData["item5quilty"].ToString()); } }
        public int item5count { get { return int.Parse(m_objData["item5count"].ToString()); } }
    }
}
