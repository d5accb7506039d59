// The start: plays Unity's part. Loads the named scene (default Title), then reads commands
// from standard input: tap <path> [at <object>], drag <path> <dx> <dy>, hold <path> <frames>, key <KeyCode>,
// type <path> <text>, frames <n>, dump, scene <name>, quit. Exits on quit or end of input.
using System;
using System.Threading;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		string scene = args.Length > 0 ? args[0] : "Title";

		// The game-server stand-in, unless a server address is given in the Boot setting.
		GameServer server = null;
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable(Boot.SERVER_ADDR_ENV)))
		{
			server = GameServer.Start();
			Environment.SetEnvironmentVariable(Boot.SERVER_ADDR_ENV, new Uri(server.BaseUrl).Authority);
			Console.WriteLine("GameServer stand-in on " + server.BaseUrl);
		}

		Scenes.Register();
		Player.LoadScene(scene);
		Frames(1);

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			int sp = line.IndexOf(' ');
			string cmd = sp < 0 ? line : line.Substring(0, sp);
			string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
			if (cmd == "quit") break;
			if (cmd == "tap")
			{
				// "at <object>": the touch lands where that object is seen on the screen
				sp = arg.LastIndexOf(" at ");
				string path = sp < 0 ? arg : arg.Substring(0, sp);
				if (!Player.Touch(path, sp < 0 ? null : arg.Substring(sp + 4).Trim(), Vector2.zero, 0)) Console.WriteLine("no object at " + arg);
				Frames(1);
			}
			else if (cmd == "drag")
			{
				// the numbers come last: a path may hold spaces
				string[] w = arg.Split(' ');
				float dx = 0f, dy = 0f;
				string path = w.Length > 2 ? string.Join(" ", w, 0, w.Length - 2) : "";
				if (w.Length < 3 || !float.TryParse(w[w.Length - 2], out dx) || !float.TryParse(w[w.Length - 1], out dy)) Console.WriteLine("drag <path> <dx> <dy>");
				else if (!Player.Touch(path, null, new Vector2(dx, dy), 5)) Console.WriteLine("no object at " + path);
				Frames(1);
			}
			else if (cmd == "hold")
			{
				sp = arg.LastIndexOf(' ');
				int n = 0;
				string path = sp < 0 ? arg : arg.Substring(0, sp);
				if (sp < 0 || !int.TryParse(arg.Substring(sp + 1), out n)) Console.WriteLine("hold <path> <frames>");
				else if (!Player.Touch(path, null, Vector2.zero, n)) Console.WriteLine("no object at " + path);
				Frames(1);
			}
			else if (cmd == "key")
			{
				KeyCode key;
				if (Enum.TryParse(arg, out key)) Player.Key(key);
				else Console.WriteLine("no key " + arg);
				Frames(1);
			}
			else if (cmd == "type")
			{
				sp = arg.IndexOf(' ');
				string path = sp < 0 ? arg : arg.Substring(0, sp);
				if (!Player.Type(path, sp < 0 ? "" : arg.Substring(sp + 1))) Console.WriteLine("no input at " + path);
				Frames(1);
			}
			else if (cmd == "frames")
			{
				int n;
				Frames(int.TryParse(arg, out n) ? n : 1);
			}
			else if (cmd == "dump") Console.Write(Player.Dump());
			else if (cmd == "scene") Player.LoadScene(arg);
			else if (cmd.Length > 0) Console.WriteLine("commands: tap <path> [at <object>], drag <path> <dx> <dy>, hold <path> <frames>, key <KeyCode>, type <path> <text>, frames <n>, dump, scene <name>, quit");
			if (Player.QuitRequested) break;
		}
		if (server != null) server.Stop();
		return 0;
	}

	// Runs frames, sleeping about 1 ms each so real HTTP replies can arrive.
	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Player.Step(1);
			Thread.Sleep(1);
		}
	}
}
