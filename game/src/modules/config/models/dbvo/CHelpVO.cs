/*
 * Reads a help row's description, returned as the stored value's string.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CHelpVO : ObjectVO
    {
        public CHelpVO()
        {

        }
        public string description { get { return m_objData["description"].ToString(); } }
    }
}
