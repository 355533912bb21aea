// Stand-in for the game server's session: one client connection, the account it logged in with and its role.
using System.Net.Sockets;

namespace GameServer
{
	public class Session
	{
		public Account account;
		public Role role;
		internal readonly Socket socket;
		internal volatile bool closed;

		public Session(Socket socket)
		{
			this.socket = socket;
		}

		public void push(int cmd, object msg)
		{
			byte[] p = Server.pack(cmd, msg);
			try
			{
				lock (socket) socket.Send(p);
			}
			catch (SocketException) { }
			catch (System.ObjectDisposedException) { }
		}

		// ends the connection after what was pushed so far has gone out
		public void close()
		{
			closed = true;
			try { socket.Shutdown(SocketShutdown.Send); }
			catch (SocketException) { }
			catch (System.ObjectDisposedException) { }
		}
	}

	public class Account
	{
		public int id;
		public string password;
		public Role role;
	}
}
