using System.Collections;

namespace teltabex.common.models
{
    /// <summary>
    /// JSON text to plain objects, read by LitJson: objects become Hashtable, arrays ArrayList, whole numbers
    /// int (long when too big), other numbers double, and true/false/null/strings themselves. No engine
    /// calls, so it may run on a worker thread.
    /// </summary>
    public static class WJson
    {
        public static object jsonDecode(string json)
        {
            return _plain(JsonMapper.ToObject(json));
        }

        private static object _plain(JsonData data)
        {
            if (data == null)
            {
                return null;
            }
            if (data.IsObject)
            {
                Hashtable table = new Hashtable();
                foreach (string key in data.Keys)
                {
                    table[key] = _plain(data[key]);
                }
                return table;
            }
            if (data.IsArray)
            {
                ArrayList list = new ArrayList();
                for (int i = 0; i < data.Count; i++)
                {
                    list.Add(_plain(data[i]));
                }
                return list;
            }
            if (data.IsString)
            {
                return (string)data;
            }
            if (data.IsBoolean)
            {
                return (bool)data;
            }
            if (data.IsInt)
            {
                return (int)data;
            }
            if (data.IsLong)
            {
                return (long)data;
            }
            return (double)data;
        }
    }
}
