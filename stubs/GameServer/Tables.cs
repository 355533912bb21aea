// Stand-in for the game server's config tables: every tables/*.json ({"CTable":{"<id>":{row}}}) merged by table
// name with the rows unioned, served as zlib-compressed UTF-8 JSON.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Web.Script.Serialization;

namespace GameServer
{
	class Tables
	{
		readonly Dictionary<string, Hashtable> m_tables = new Dictionary<string, Hashtable>();
		public readonly byte[] zipped;
		public readonly string version;

		public Tables(string dir)
		{
			JavaScriptSerializer js = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
			Dictionary<string, Dictionary<string, object>> merged = new Dictionary<string, Dictionary<string, object>>();
			string[] files = Directory.GetFiles(dir, "*.json");
			System.Array.Sort(files);
			foreach (string file in files)
				foreach (KeyValuePair<string, object> t in (Dictionary<string, object>)js.DeserializeObject(File.ReadAllText(file)))
				{
					Dictionary<string, object> rows;
					if (!merged.TryGetValue(t.Key, out rows))
						merged[t.Key] = rows = new Dictionary<string, object>();
					foreach (KeyValuePair<string, object> row in (Dictionary<string, object>)t.Value)
						rows[row.Key] = row.Value;
				}
			foreach (KeyValuePair<string, Dictionary<string, object>> t in merged)
			{
				Hashtable rows = new Hashtable();
				foreach (KeyValuePair<string, object> row in t.Value)
					rows[row.Key] = new Hashtable((IDictionary)row.Value);
				m_tables[t.Key] = rows;
			}
			byte[] json = Encoding.UTF8.GetBytes(js.Serialize(merged));
			uint adler = adler32(json);
			version = adler.ToString("x8");
			MemoryStream ms = new MemoryStream();
			ms.WriteByte(0x78);
			ms.WriteByte(0x9C);
			using (DeflateStream d = new DeflateStream(ms, CompressionMode.Compress, true))
				d.Write(json, 0, json.Length);
			for (int shift = 24; shift >= 0; shift -= 8)
				ms.WriteByte((byte)(adler >> shift));
			zipped = ms.ToArray();
		}

		public Hashtable get(string name)
		{
			Hashtable rows;
			return m_tables.TryGetValue(name, out rows) ? rows : new Hashtable();
		}

		static uint adler32(byte[] data)
		{
			uint a = 1, b = 0;
			foreach (byte x in data)
			{
				a = (a + x) % 65521;
				b = (b + a) % 65521;
			}
			return (b << 16) | a;
		}
	}
}
