/*
 * Tests the Dorbetor HTTP layer and the Dcs pieces directly, without loading any game scene.
 * Connect and Lookup both set Http's connector factory and base_url, start a request, and step
 * frames until its callback has set a result. Each test gets its own GameServer, and Dispose
 * destroys Http, resets Player, clears ResourcesRoot and stops the server. Failure cases use
 * ClosedPort, a loopback port that was bound and released, so nothing listens on it.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using Dcs;
using Dorbetor;
using UnityEngine;
using Xunit;

// Dorbetor HTTP stack (Http + WWWConnector/UniWebConnector), Dcs.Security, Dcs.ServerConnector, Dorbetor.Scene.
[Collection("Engine")]
public class DorbetorTests : IDisposable
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test also gets a new server.
	/// </summary>
	GameServer m_Server = GameServer.Start();

	public DorbetorTests()
	{
		Player.Reset();
	}

	public void Dispose()
	{
		Dorbetor.Http.Destroy();
		Player.Reset();
		Player.ResourcesRoot = null;
		m_Server.Stop();
	}

	static HttpConnector.Creater Factory(string connector)
	{
		// Only "WWW" selects WWWConnector; any other name gives UniWebConnector.
		if (connector == "WWW") return WWWConnector.Factory;
		return UniWebConnector.Factory;
	}

	// Http.connect with a handler; steps frames until a callback came; returns "loaded:<body>" or "error:<code>".
	static string Connect(string connector, string baseUrl, string url, bool absolute = false)
	{
		Dorbetor.Http.Init(Factory(connector));
		Dorbetor.Http.base_url = baseUrl;
		string result = null;
		// The success callback decodes the body as UTF-8, and the error callback keeps only the
		// code.
		var handler = new HttpHandler(url, -1, data => result = "loaded:" + Encoding.UTF8.GetString(data), (code, hdl) => result = "error:" + code);
		handler.isAbsoluteUrl = absolute;
		Dorbetor.Http.connect(handler);
		// Fails the test if neither callback has run within the limit.
		Assert.True(Player.RunUntil(() => result != null, 5000));
		return result;
	}

	[Theory]
	[InlineData("WWW")]
	[InlineData("UniWeb")]
	public void HttpConnectCallsLoadedWithTheBody(string connector)
	{
		Assert.Equal("loaded:{\"res_code\":0}", Connect(connector, m_Server.BaseUrl, "Probe.do"));
		Assert.Contains(m_Server.Log, line => line.EndsWith(" /Probe.do"));
	}

	[Theory]
	[InlineData("WWW", "error:0")]
	[InlineData("UniWeb", "error:408")]
	public void HttpConnectCallsErrorOnARefusedPort(string connector, string expected)
	{
		Assert.Equal(expected, Connect(connector, "http://127.0.0.1:" + ClosedPort() + "/", "Probe.do"));
	}

	[Fact]
	public void HttpConnectSendsAnAbsoluteUrlAsItIs()
	{
		// base_url points at a closed port, so a successful load proves the absolute url was used
		// unchanged.
		Assert.Equal("loaded:{\"res_code\":0}", Connect("WWW", "http://127.0.0.1:" + ClosedPort() + "/", m_Server.BaseUrl + "Probe.do", true));
	}

	static int ClosedPort()
	{
		// Port 0 lets the system pick a free loopback port; stopping the listener releases it, so
		// later connects are refused.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	static ServerConnector.RetMes? Lookup(ServerConnector scon, string baseUrl)
	{
		Dorbetor.Http.Init(WWWConnector.Factory);
		Dorbetor.Http.base_url = baseUrl;
		ServerConnector.RetMes? mes = null;
		// Only the first callback argument is kept; a non-null value ends the wait.
		scon.connections((m, s, code) => mes = m);
		Assert.True(Player.RunUntil(() => mes != null, 5000));
		return mes;
	}

	[Fact]
	public void ServerConnectorGetsTheUrlFromTheDcsReply()
	{
		var scon = new ServerConnector();
		Assert.Equal(ServerConnector.RetMes.SUCCESS, Lookup(scon, m_Server.BaseUrl));
		// On success, the base url from the dcs reply is the server's own.
		Assert.Equal(m_Server.BaseUrl, scon.ResultBaseUrl);
		Assert.Contains(m_Server.Log, line => line.StartsWith("POST /dcs/connector/"));
	}

	[Fact]
	public void ServerConnectorReportsSvErrorWhenTheServerIsDown()
	{
		var scon = new ServerConnector();
		Assert.Equal(ServerConnector.RetMes.SVERROR, Lookup(scon, "http://127.0.0.1:" + ClosedPort() + "/"));
		// On failure, ResultBaseUrl is left null.
		Assert.Null(scon.ResultBaseUrl);
	}

	[Fact]
	public void XorRoundTripWithTheKeyFile()
	{
		string text = "{\"url\":\"http://127.0.0.1/\",\"名前\":\"テスト\"}";
		string enc = Security.encrypt(Security.Mode.X_OR, text);
		// The encrypted form must not contain a '/'.
		Assert.DoesNotContain("/", enc);
		Assert.Equal(text, Security.decrypt(Security.Mode.X_OR, enc));
	}

	[Fact]
	public void RsaRoundTripWith2048BitKeyAndNonAsciiText()
	{
		var key = Security.createKey();
		// Loads a fresh 2048-bit key pair, private part included, into the key so that it can
		// decrypt.
		key.org.ImportParameters(new RSACryptoServiceProvider(2048).ExportParameters(true));
		string dir = Path.Combine(Path.GetTempPath(), "dorbetor-" + Guid.NewGuid());
		Directory.CreateDirectory(Path.Combine(dir, "Dcs"));
		// The public key is supplied as Dcs/public.txt under a temporary ResourcesRoot, because
		// encrypt takes no key; '_' in the pem is turned back into '/' before Base64 decoding.
		File.WriteAllBytes(Path.Combine(dir, "Dcs", "public.txt"), Convert.FromBase64String(key.pem.Replace("_", "/")));
		Player.ResourcesRoot = dir;
		try
		{
			// 100 'あ' make 300 bytes in UTF-8, more than a 2048-bit modulus (256 bytes), so the
			// round trip covers text longer than one RSA block.
			string text = new string('あ', 100) + "{\"game_version\":\"2.1.2\"}";
			string enc = Security.encrypt(Security.Mode.RSA, text);
			Assert.Equal(text, Security.decrypt(Security.Mode.RSA, enc, key));
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void LoadLevelReplacesTheSceneButKeepsHttp()
	{
		Player.RegisterScene("DorbetorTest", () => new GameObject("SceneRoot"));
		Dorbetor.Http.Init(WWWConnector.Factory);
		Dorbetor.Scene.LoadLevel("DorbetorTest", false);
		Dorbetor.Scene.LoadLevel("DorbetorTest", true);
		// A load with true adds to the scene: the second load leaves two roots.
		Assert.Equal(2, CountRoots("SceneRoot"));
		Dorbetor.Scene.LoadLevel("DorbetorTest", false);
		// A load with false replaces the scene's roots but leaves the single Http root in place.
		Assert.Equal(1, CountRoots("SceneRoot"));
		Assert.Equal(1, CountRoots("Http"));
	}

	static int CountRoots(string name)
	{
		int n = 0;
		foreach (string line in Player.Dump().Split('\n'))
		{
			// A dump line counts when it is the name alone or the name followed by a space.
			if (line == name || line.StartsWith(name + " ")) n++;
		}
		return n;
	}
}
