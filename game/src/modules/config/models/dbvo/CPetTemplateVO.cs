/*
 * Reads a pet template row: id, name, icon, quality and profession, the item and count its
 * compound needs, and resolveGetPetSoul.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CPetTemplateVO : ObjectVO
    {
        public CPetTemplateVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public string name { get { return m_objData["name"].ToString(); } }
        public int quality { get { return int.Parse(m_objData["quality"].ToString()); } }
        public string icon { get { return m_objData["icon"].ToString(); } }
        public int profession { get { return int.Parse(m_objData["profession"].ToString()); } }
        /// <summary>
        /// compoundNeedItem and compoundNeedCounts are read as a pair, from two separate keys.
        /// </summary>
        public int compoundNeedItem { get { return int.Parse(m_objData["compoundNeedItem"].ToString()); } }
        public int compoundNeedCounts { get { return int.Parse(m_objData["compoundNeedCounts"].ToString()); } }
        public int resolveGetPetSoul { get { return int.Parse(m_objData["resolveGetPetSoul"].ToString()); } }
    }
}
