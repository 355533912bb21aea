// Stand-in for the game server: over HTTP config.json (servers, notice, version, lockByCmds), the zlib config
// tables (/db.bin) and the first-run call (/steupclient); over TCP the game protocol (17-byte header: 5 marker
// bytes, int32 BE version, int32 BE length = body + 4, int32 BE command; protobuf body). Each area's handlers are
// registered by its own register* method (<Area>Handlers.cs) and answer from the request and the in-memory state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using game.service.data;

namespace GameServer
{
	public partial class Server
	{
		const string VERSION = "1.0.3";
		const string NOTICE = "欢迎进入测试服！\n账号与角色只保存在服务器内存中，服务器重启后需要重新创建。";
		static readonly string[] SERVER_NAMES = { "一区 青云山", "二区 紫霄殿" };
		static readonly byte[] MARKER = { 78, 37, 38, 48, 9 };

		readonly int m_httpPort, m_tcpPort;
		readonly Tables m_tables;
		readonly Dictionary<int, Func<Session, byte[], object>> m_handlers = new Dictionary<int, Func<Session, byte[], object>>();
		readonly List<Session> m_sessions = new List<Session>();
		// handlers run one at a time, so the in-memory state needs no other lock
		readonly object m_gate = new object();

		public Server(int httpPort, int tcpPort)
		{
			m_httpPort = httpPort;
			m_tcpPort = tcpPort;
			m_tables = new Tables(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tables"));
			foreach (MethodInfo m in typeof(Server).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic))
				if (m.Name.StartsWith("register") && m.GetParameters().Length == 0)
					m.Invoke(this, null);
		}

		void on<TReq>(int cmd, Func<Session, TReq, object> handler) where TReq : class, new()
		{
			m_handlers[cmd] = (s, body) => handler(s, (TReq)new GameProtocols().Deserialize(new MemoryStream(body), null, typeof(TReq)));
		}

		Hashtable table(string name)
		{
			return m_tables.get(name);
		}

		IEnumerable<Session> sessions
		{
			get { lock (m_sessions) return m_sessions.ToArray(); }
		}

		public void run()
		{
			HttpListener http = new HttpListener();
			http.Prefixes.Add("http://127.0.0.1:" + m_httpPort + "/");
			http.Start();
			TcpListener tcp = new TcpListener(IPAddress.Loopback, m_tcpPort);
			tcp.Start();
			new Thread(() => serveHttp(http)) { IsBackground = true }.Start();
			Console.WriteLine("GameServer http " + m_httpPort + " tcp " + m_tcpPort);
			while (true)
			{
				Session s = new Session(tcp.AcceptSocket());
				lock (m_sessions) m_sessions.Add(s);
				new Thread(() => serve(s)) { IsBackground = true }.Start();
			}
		}

		void serveHttp(HttpListener http)
		{
			while (true)
			{
				HttpListenerContext ctx = http.GetContext();
				byte[] body = new byte[0];
				switch (ctx.Request.Url.AbsolutePath)
				{
					case "/config.json":
						body = Encoding.UTF8.GetBytes(configJson());
						ctx.Response.ContentType = "application/json; charset=utf-8";
						break;
					case "/db.bin":
						body = m_tables.zipped;
						ctx.Response.ContentType = "application/octet-stream";
						break;
					case "/steupclient":
						body = Encoding.UTF8.GetBytes("ok");
						break;
					default:
						ctx.Response.StatusCode = 404;
						break;
				}
				ctx.Response.ContentLength64 = body.Length;
				ctx.Response.OutputStream.Write(body, 0, body.Length);
				ctx.Response.Close();
			}
		}

		string configJson()
		{
			string host = "http://127.0.0.1:" + m_httpPort;
			ArrayList servers = new ArrayList();
			for (int i = 0; i < SERVER_NAMES.Length; i++)
				servers.Add(new Dictionary<string, object> {
					{ "id", i + 1 }, { "name", SERVER_NAMES[i] }, { "ip", "127.0.0.1" }, { "port", m_tcpPort },
					{ "db", host + "/db.bin?v=" + m_tables.version }, { "platform", new[] { "dev", "uc", "p360", "lj" } },
					{ "pay_back", host + "/payback" } });
			return new JavaScriptSerializer().Serialize(new Dictionary<string, object> {
				{ "version", VERSION }, { "servers", servers }, { "notice", NOTICE },
				{ "lockByCmds", new Dictionary<string, object> { { "enabled", 0 }, { "cmds", new int[0] } } } });
		}

		void serve(Session s)
		{
			byte[] head = new byte[17];
			try
			{
				while (!s.closed && read(s.socket, head))
				{
					byte[] body = new byte[readInt(head, 9) - 4];
					int cmd = readInt(head, 13);
					if (!read(s.socket, body))
						break;
					Func<Session, byte[], object> handler;
					if (!m_handlers.TryGetValue(cmd, out handler))
					{
						Console.Error.WriteLine("GameServer: no handler for command " + cmd);
						continue;
					}
					object reply = null;
					try
					{
						lock (m_gate)
							if (!s.closed)
								reply = handler(s, body);
					}
					catch (Exception e)
					{
						Console.Error.WriteLine("GameServer: command " + cmd + " failed: " + e);
					}
					if (reply != null)
						s.push(cmd, reply);
				}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
			lock (m_sessions) m_sessions.Remove(s);
			s.socket.Close();
		}

		static bool read(Socket socket, byte[] buf)
		{
			for (int got = 0, n; got < buf.Length; got += n)
				if ((n = socket.Receive(buf, got, buf.Length - got, SocketFlags.None)) == 0)
					return false;
			return true;
		}

		static int readInt(byte[] b, int i)
		{
			return (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];
		}

		internal static byte[] pack(int cmd, object msg)
		{
			MemoryStream body = new MemoryStream();
			new GameProtocols().Serialize(body, msg);
			MemoryStream p = new MemoryStream();
			p.Write(MARKER, 0, MARKER.Length);
			foreach (int v in new[] { 0, (int)body.Length + 4, cmd })
				p.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }, 0, 4);
			body.WriteTo(p);
			return p.ToArray();
		}
	}
}
