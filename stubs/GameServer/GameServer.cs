// Stand-in for the game's HTTP server (a game's server is not rebuilt here): listens on 127.0.0.1 at a free port,
// speaks HTTP and, on the same port, HTTPS with a self-signed certificate (the client turns "http:" into "https:" for
// some calls), answers every ".../<Api>.do" (any prefix) with {"res_code":0} merged with data/<Api>.json when that
// file exists, and logs each request line. A save is kept as the game's server keeps it: after PresetEdit / DeckEdit,
// PresetList / DeckList answer with what was saved.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;

public class GameServer
{
	public string BaseUrl;
	public string DataDir = Path.Combine(AppContext.BaseDirectory, "data");
	public List<string> Log = new List<string>();
	public Dictionary<string, string> Replies = new Dictionary<string, string>();	// Api -> reply text used instead of the data file
	TcpListener m_Listener;
	X509Certificate2 m_Cert;
	int m_Session;

	public static GameServer Start(int port = 0)
	{
		GameServer server = new GameServer();
		server.m_Listener = new TcpListener(IPAddress.Loopback, port);
		server.m_Listener.Start();
		server.BaseUrl = "http://127.0.0.1:" + ((IPEndPoint)server.m_Listener.LocalEndpoint).Port + "/";
		using (RSA rsa = RSA.Create(2048))
		{
			CertificateRequest req = new CertificateRequest("CN=127.0.0.1", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			server.m_Cert = X509CertificateLoader.LoadPkcs12(req.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1)).Export(X509ContentType.Pfx), null);
		}
		Task.Run(server.Loop);
		return server;
	}

	public void Stop()
	{
		m_Listener.Stop();
	}

	async Task Loop()
	{
		while (true)
		{
			TcpClient client;
			try { client = await m_Listener.AcceptTcpClientAsync(); }
			catch (Exception) { return; }
			_ = Task.Run(() => Serve(client));
		}
	}

	async Task Serve(TcpClient client)
	{
		using (client)
		{
			try
			{
				Stream stream = client.GetStream();
				byte[] first = new byte[1];
				if (client.Client.Receive(first, 0, 1, SocketFlags.Peek) == 1 && first[0] == 0x16)	// TLS handshake
				{
					SslStream ssl = new SslStream(stream);
					await ssl.AuthenticateAsServerAsync(m_Cert);
					stream = ssl;
				}
				string head = ReadHead(stream);
				string[] line = head.Split("\r\n")[0].Split(' ');
				lock (Log) Log.Add(line[0] + " " + line[1]);
				Console.WriteLine("GameServer: " + line[0] + " " + line[1]);
				int length = 0;
				foreach (string h in head.Split("\r\n"))
					if (h.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(h.Substring(15).Trim());
				byte[] body = new byte[length];
				for (int n = 0; n < length;) n += stream.Read(body, n, length - n);
				List<string> headers = new List<string>();
				string reply = Route(line[1], headers);
				byte[] bytes = Encoding.UTF8.GetBytes(reply ?? "");
				headers.Insert(0, reply == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK");
				headers.Add("Content-Type: application/json; charset=utf-8");
				headers.Add("Content-Length: " + bytes.Length);
				headers.Add("Connection: close");
				byte[] top = Encoding.ASCII.GetBytes(string.Join("\r\n", headers) + "\r\n\r\n");
				stream.Write(top, 0, top.Length);
				stream.Write(bytes, 0, bytes.Length);
				stream.Flush();
			}
			catch (Exception ex)
			{
				Console.WriteLine("GameServer: " + ex.Message);
			}
		}
	}

	static string ReadHead(Stream stream)
	{
		StringBuilder sb = new StringBuilder();
		int b;
		while (!sb.ToString().EndsWith("\r\n\r\n") && (b = stream.ReadByte()) >= 0) sb.Append((char)b);
		return sb.ToString();
	}

	// The answers by request target (path and query; one line per kind of path).
	string Route(string target, List<string> headers)
	{
		string path = target.Split('?')[0];
		if (path.EndsWith(".do")) return Api(Path.GetFileNameWithoutExtension(path), target.Substring(path.Length), headers);
		if (path.StartsWith("/dcs/connector/")) return DcsConnector.Reply(BaseUrl);
		if (path.StartsWith("/AssetBundle/")) return "";	// a blank asset bundle
		return null;
	}

	string Api(string api, string query, List<string> headers)
	{
		if (api == "Login") headers.Add("Set-Cookie: JSESSIONID=" + (++m_Session) + "; Path=/");
		lock (Replies) if (Replies.ContainsKey(api)) return Replies[api];
		JsonObject reply = Data(api);
		if ((int)reply["res_code"] == 0) Keep(api, query);
		return reply.ToJsonString();
	}

	// {"res_code":0} merged with data/<api>.json.
	JsonObject Data(string api)
	{
		JsonObject reply = new JsonObject { ["res_code"] = 0 };
		string file = Path.Combine(DataDir, api + ".json");
		if (File.Exists(file))
		{
			foreach (KeyValuePair<string, JsonNode> field in JsonNode.Parse(File.ReadAllText(file)).AsObject())
			{
				reply[field.Key] = field.Value?.DeepClone();
			}
		}
		return reply;
	}

	// The saved presets (ids, messages) into PresetList's datas; the saved equip set (set_id, equip_sheet) into
	// DeckList's sheet of that number.
	void Keep(string api, string query)
	{
		string list = api == "PresetEdit" ? "PresetList" : api == "DeckEdit" ? "DeckList" : null;
		if (list == null) return;
		Dictionary<string, List<string>> form = new Dictionary<string, List<string>>();
		foreach (string pair in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] kv = pair.Split('=');
			string key = Uri.UnescapeDataString(kv[0]);
			if (!form.ContainsKey(key)) form[key] = new List<string>();
			form[key].Add(kv.Length > 1 ? Uri.UnescapeDataString(kv[1].Replace('+', ' ')) : "");
		}
		lock (Replies)
		{
			JsonObject reply = Replies.ContainsKey(list) ? JsonNode.Parse(Replies[list]).AsObject() : Data(list);
			if (api == "DeckEdit")
			{
				JsonArray eq = new JsonArray();
				if (form.ContainsKey("equip_sheet")) foreach (string id in form["equip_sheet"]) eq.Add(long.Parse(id));
				reply["equiped"][0]["sheet"][int.Parse(form["set_id"][0])]["eq"] = eq;
			}
			else
			{
				JsonArray datas = reply["datas"] as JsonArray;
				if (datas == null) reply["datas"] = datas = new JsonArray();
				for (int i = 0; i < form["ids"].Count; i++)
				{
					int index = int.Parse(form["ids"][i]) - 1;
					while (datas.Count <= index) datas.Add("");
					datas[index] = form["messages"][i];
				}
			}
			Replies[list] = reply.ToJsonString();
		}
	}

	static void Main(string[] args)
	{
		GameServer server = Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		Console.WriteLine("GameServer listening on " + server.BaseUrl);
		Console.In.ReadToEnd();
		server.Stop();
	}
}
