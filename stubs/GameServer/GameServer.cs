// Stand-in for the game's HTTP server (a game's server is not rebuilt here): listens on 127.0.0.1 at a free port,
// answers every ".../<Api>.do" (any prefix) with {"res_code":0} merged with data/<Api>.json when that file exists,
// and logs each request line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

public class GameServer
{
	public string BaseUrl;
	public string DataDir = Path.Combine(AppContext.BaseDirectory, "data");
	public List<string> Log = new List<string>();
	public Dictionary<string, string> Replies = new Dictionary<string, string>();	// Api -> reply text used instead of the data file
	HttpListener m_Listener = new HttpListener();
	int m_Session;

	public static GameServer Start(int port = 0)
	{
		if (port == 0)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		GameServer server = new GameServer();
		server.BaseUrl = "http://127.0.0.1:" + port + "/";
		server.m_Listener.Prefixes.Add(server.BaseUrl);
		server.m_Listener.Start();
		Task.Run(server.Loop);
		return server;
	}

	public void Stop()
	{
		m_Listener.Close();
	}

	async Task Loop()
	{
		while (m_Listener.IsListening)
		{
			HttpListenerContext ctx;
			try { ctx = await m_Listener.GetContextAsync(); }
			catch (Exception) { return; }
			string line = ctx.Request.HttpMethod + " " + ctx.Request.RawUrl;
			lock (Log) Log.Add(line);
			Console.WriteLine("GameServer: " + line);
			string body = Route(ctx, ctx.Request.Url.AbsolutePath);
			ctx.Response.StatusCode = body == null ? 404 : 200;
			byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
			ctx.Response.ContentType = "application/json; charset=utf-8";
			ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
			ctx.Response.Close();
		}
	}

	// The answers by path (one line per kind of path).
	string Route(HttpListenerContext ctx, string path)
	{
		if (path.EndsWith(".do")) return Api(ctx, Path.GetFileNameWithoutExtension(path));
		return null;
	}

	string Api(HttpListenerContext ctx, string api)
	{
		if (api == "Login") ctx.Response.AppendHeader("Set-Cookie", "JSESSIONID=" + (++m_Session) + "; Path=/");
		lock (Replies) if (Replies.ContainsKey(api)) return Replies[api];
		JsonObject reply = new JsonObject { ["res_code"] = 0 };
		string file = Path.Combine(DataDir, api + ".json");
		if (File.Exists(file))
		{
			foreach (KeyValuePair<string, JsonNode> field in JsonNode.Parse(File.ReadAllText(file)).AsObject())
			{
				reply[field.Key] = field.Value?.DeepClone();
			}
		}
		return reply.ToJsonString();
	}

	static void Main(string[] args)
	{
		GameServer server = Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		Console.WriteLine("GameServer listening on " + server.BaseUrl);
		Console.In.ReadToEnd();
		server.Stop();
	}
}
