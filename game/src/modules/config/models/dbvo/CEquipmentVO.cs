/*
 * Reads an equipment row: its id, name and icon, plus its type, professionRequire, bodyType,
 * levelRequire and baseQuality numbers.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CEquipmentVO : ObjectVO
    {
        public CEquipmentVO()
        {

        }
        /// <summary>
        /// A missing key makes ToString throw on null, and non-digit text makes int.Parse throw;
        /// the same holds for every getter below.
        /// </summary>
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public string name { get { return m_objData["name"].ToString(); } }
        public int type { get { return int.Parse(m_objData["type"].ToString()); } }
        public int professionRequire { get { return int.Parse(m_objData["professionRequire"].ToString()); } }
        public int bodyType { get { return int.Parse(m_objData["bodyType"].ToString()); } }
        public int levelRequire { get { return int.Parse(m_objData["levelRequire"].ToString()); } }
        public string icon { get { return m_objData["icon"].ToString(); } }
        public int baseQuality { get { return int.Parse(m_objData["baseQuality"].ToString()); } }
    }
}
