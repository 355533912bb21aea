/*
 * Reads a random name row's familyName and name, both returned as strings without parsing.
 */
using game.common.vo;

namespace game.modules.config.models.dbvo
{
    public class CRandomNameVO : ObjectVO
    {
        public CRandomNameVO()
        {

        }
        public string familyName { get { return m_objData["familyName"].ToString(); } }
        public string name { get { return m_objData["name"].ToString(); } }
    }
}
