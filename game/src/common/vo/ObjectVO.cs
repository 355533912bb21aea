/*
 * Base of every config row type: holds the row's Hashtable, which data can only set.
 */
using System.Collections;

namespace game.common.vo
{
    public class ObjectVO
    {
        protected Hashtable m_objData;

        public ObjectVO()
        {
        }

        public Hashtable data
        {
            set { m_objData = value; }
        }
    }
}
