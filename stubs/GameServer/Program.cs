// Stands in for the game server: the console program. It runs GameServer on 127.0.0.1 until a line
// is typed or Ctrl+C. The port is the first argument, else the environment variable
// GAME_SERVER_PORT, else 3041 (the port PAPersistent names); GAME_SERVER_LOGIN and
// GAME_SERVER_PASSWORD set the account's login.
using System;
using System.Threading;

static class Program
{
	static void Main(string[] args)
	{
		string strPort = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SERVER_PORT");
		string strLogin = Environment.GetEnvironmentVariable("GAME_SERVER_LOGIN") ?? GameServerAccount.DEFAULT_LOGIN;
		string strPassword = Environment.GetEnvironmentVariable("GAME_SERVER_PASSWORD") ?? GameServerAccount.DEFAULT_PASSWORD;

		GameServer server = new GameServer(new GameServerAccount(strLogin, strPassword));
		server.Log = Console.WriteLine;
		server.Start(strPort == null ? 3041 : int.Parse(strPort));
		Console.WriteLine("Game server stand-in on 127.0.0.1:" + server.Port + ", login " + strLogin + " / " + strPassword + ". Enter or Ctrl+C stops it.");

		ManualResetEvent stop = new ManualResetEvent(false);
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
		// Only a typed line stops it: with no input (run in the background) it runs until Ctrl+C.
		new Thread(() => { if (Console.In.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();
		stop.WaitOne();

		server.Stop();
	}
}
