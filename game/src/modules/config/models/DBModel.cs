/*
 * Base class for the config tables. parse turns a Hashtable of id-keyed rows into VO records, one
 * per row. Subclasses set the VO type by overriding _objToVO and calling the base with their own
 * type, so the type that parse passes is never used.
 */
using System.Collections.Generic;
using System.Collections;
using game.common.vo;
using teltabex.mvc;

namespace game.modules.config.models
{
    public class DBModel : WModel 
    {
		protected Dictionary<int, ObjectVO> m_dicRecords;
        private int m_nCounts;

        public DBModel()
        {
        }

        public int counts
        {
            get { return m_nCounts; }
        }

        public void parse(object dbData)
        {
            _objToVO<ObjectVO>(dbData);
        }

		protected virtual void _objToVO<T>( object objData ) where T : ObjectVO, new()
		{
			m_dicRecords = new Dictionary<int, ObjectVO>();
			Hashtable hTable = (Hashtable)objData;
			// Keys go through int.Parse, so a non-numeric key throws, and two keys that parse to
			// the same number, such as 1 and 01, make Add throw.
			foreach( DictionaryEntry de in hTable )
			{
				T vo = new T();
				vo.data = (Hashtable)de.Value;
				m_dicRecords.Add ( int.Parse( de.Key.ToString() ), vo );
			}
			m_nCounts = m_dicRecords.Count;
		}

        public Dictionary<int, ObjectVO> getCollection()
        {
            return m_dicRecords;
        }

        public ObjectVO getById(int id)
        {
			ObjectVO vo = null;
			// Returns null for an unknown id; called before parse, the dictionary is still null
			// and this throws.
			m_dicRecords.TryGetValue(id,out vo);
			return vo;
        }
    }
}
