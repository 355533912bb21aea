// Stand-in for the game server process: `GameServer.exe [--http 18080] [--tcp 18081]`, on 127.0.0.1 only.
namespace GameServer
{
	static class Program
	{
		static void Main(string[] args)
		{
			int http = 18080, tcp = 18081;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--http") http = int.Parse(args[i + 1]);
				else if (args[i] == "--tcp") tcp = int.Parse(args[i + 1]);
			}
			new Server(http, tcp).run();
		}
	}
}
