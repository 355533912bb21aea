/*
 * Reads a role row's id, sex and profession, parsing each stored value's text into an int on every
 * read.
 */
namespace game.common.vo
{
    public class CRoleVO : ObjectVO
    {
        public CRoleVO()
        {

        }
        public int id { get { return int.Parse(m_objData["id"].ToString()); } }
        public int sex { get { return int.Parse(m_objData["sex"].ToString()); } }
        public int profession { get { return int.Parse(m_objData["profession"].ToString()); } }
    }
}
