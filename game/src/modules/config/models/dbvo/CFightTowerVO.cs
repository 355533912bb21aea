/*
 * Reads a fight tower row: its id, and the exp, money and item count of a fast fight. It also
 * reads the exp, money and three item drops of a normal one, each parsed to an int on every read.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CFightTowerVO : ObjectVO
    {
        public CFightTowerVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int fastFightExp { get { return int.Parse(m_objData["fastFightExp"].ToString()); } }
        public int fastFightMoney { get { return int.Parse(m_objData["fastFightMoney"].ToString()); } }
        public int fastFightItemCount { get { return int.Parse(m_objData["fastFightItemCount"].ToString()); } }
        public int dropExp { get { return int.Parse(m_objData["dropExp"].ToString()); } }
        public int dropMoney { get { return int.Parse(m_objData["dropMoney"].ToString()); } }
        /// <summary>
        /// Drops come in three slots tied together by the suffix. For example, slot 2 is read from
        /// dropItemCount2, dropItemTempleteId2 and dropItemQuailty2.
        /// </summary>
        public int dropItemCount1 { get { return int.Parse(m_objData["dropItemCount1"].ToString()); } }
        public int dropItemCount2 { get { return int.Parse(m_objData["dropItemCount2"].ToString()); } }
        public int dropItemCount3 { get { return int.Parse(m_objData["dropItemCount3"].ToString()); } }
        public int dropItemTempleteId1 { get { return int.Parse(m_objData["dropItemTempleteId1"].ToString()); } }
        public int dropItemTempleteId2 { get { return int.Parse(m_objData["dropItemTempleteId2"].ToString()); } }
        public int dropItemTempleteId3 { get { return int.Parse(m_objData["dropItemTempleteId3"].ToString()); } }
        /// <summary>
        /// The key is spelled "Quailty", and Hashtable lookups need the exact string, so it must
        /// match the row's column as written.
        /// </summary>
        public int dropItemQuailty1 { get { return int.Parse(m_objData["dropItemQuailty1"].ToString()); } }
        public int dropItemQuailty2 { get { return int.Parse(m_objData["dropItemQuailty2"].ToString()); } }
        public int dropItemQuailty3 { get { return int.Parse(m_objData["dropItemQuailty3"].ToString()); } }
    }
}
