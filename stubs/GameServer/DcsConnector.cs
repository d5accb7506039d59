// Stand-in for the DCS server's URL lookup (part of the game-server stand-in): answers "dcs/connector/..." with
// the client's Rpc format {"err":null,"data":{"url":<base URL>}}, XOR-encrypted with the client's key file
// (001_ARPG/Resources/Dcs/public.*) and base64 with '/' as '_', as Dcs.Security does.
using System;
using System.IO;
using System.Text;

public static class DcsConnector
{
	public static string Reply(string baseUrl)
	{
		byte[] data = Encoding.UTF8.GetBytes("{\"err\":null,\"data\":{\"url\":\"" + baseUrl + "\"}}");
		byte[] key = File.ReadAllBytes(KeyFile());
		for (int i = 0; i < data.Length; i++) data[i] ^= key[i % key.Length];
		return Convert.ToBase64String(data).Replace("/", "_");
	}

	static string KeyFile()
	{
		foreach (string start in new string[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
		{
			for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
			{
				string dir = Path.Combine(d.FullName, "001_ARPG", "Resources", "Dcs");
				if (Directory.Exists(dir)) return Directory.GetFiles(dir, "public.*")[0];
			}
		}
		throw new FileNotFoundException("001_ARPG/Resources/Dcs/public");
	}
}
