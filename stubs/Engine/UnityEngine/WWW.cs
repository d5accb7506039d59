// Stand-in for UnityEngine.WWW and WWWForm (Unity is not served by any registry): real HTTP with
// System.Net.Http (GET with a url, POST with a form); isDone turns true when the reply is in.
// Each request line (method, URL, status) is printed to stdout.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
		Dictionary<string, string> m_headers = new Dictionary<string, string>();

		public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }

		public Dictionary<string, string> headers { get { return m_headers; } }

		public byte[] data
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (KeyValuePair<string, string> f in m_fields)
				{
					if (sb.Length > 0) sb.Append('&');
					sb.Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
				}
				return Encoding.UTF8.GetBytes(sb.ToString());
			}
		}
	}

	public class WWW : YieldInstruction, IDisposable
	{
		// Cookies are sent only as the caller's headers say; the local game-server stand-in (127.0.0.1) answers https with a self-signed certificate.
		static readonly HttpClient s_client = new HttpClient(new HttpClientHandler { UseCookies = false, ServerCertificateCustomValidationCallback = (m, c, ch, e) => e == System.Net.Security.SslPolicyErrors.None || m.RequestUri.IsLoopback });

		readonly string m_url;
		Task m_task;
		byte[] m_bytes = new byte[0];
		string m_error;
		Dictionary<string, string> m_responseHeaders = new Dictionary<string, string>();
		AssetBundle m_bundle;

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			m_url = url;
			HttpRequestMessage req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
			if (postData != null)
			{
				req.Content = new ByteArrayContent(postData);
				req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
			}
			if (headers != null)
			{
				foreach (KeyValuePair<string, string> h in headers)
				{
					if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
					{
						req.Content.Headers.Remove(h.Key);
						req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				}
			}
			m_task = Send(req);
		}

		async Task Send(HttpRequestMessage req)
		{
			System.Threading.Interlocked.Increment(ref Player.s_inFlight);
			try
			{
				using (HttpResponseMessage rsp = await s_client.SendAsync(req))
				{
					byte[] body = await rsp.Content.ReadAsByteArrayAsync();
					Dictionary<string, string> h = new Dictionary<string, string>();
					h["STATUS"] = "HTTP/1.1 " + (int)rsp.StatusCode + " " + rsp.ReasonPhrase;
					foreach (KeyValuePair<string, IEnumerable<string>> kv in rsp.Headers) h[kv.Key.ToUpperInvariant()] = string.Join(", ", kv.Value);
					foreach (KeyValuePair<string, IEnumerable<string>> kv in rsp.Content.Headers) h[kv.Key.ToUpperInvariant()] = string.Join(", ", kv.Value);
					Console.WriteLine("HTTP " + req.Method + " " + m_url + " " + (int)rsp.StatusCode);
					m_responseHeaders = h;
					m_bytes = body;
					if (!rsp.IsSuccessStatusCode) m_error = (int)rsp.StatusCode + " " + rsp.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("HTTP " + req.Method + " " + m_url + " failed: " + e.Message);
				m_error = e.Message;
			}
			finally { System.Threading.Interlocked.Decrement(ref Player.s_inFlight); }
		}

		public string url { get { return m_url; } }
		public bool isDone { get { return m_task.IsCompleted; } }
		/// <summary>
		/// Jumps from 0 to 1 when the reply is in. Unity reports download progress in between.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		public string error { get { return isDone ? m_error : null; } }
		public byte[] bytes { get { return isDone ? m_bytes : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public Dictionary<string, string> responseHeaders { get { return isDone ? m_responseHeaders : new Dictionary<string, string>(); } }
		public Texture2D texture
		{
			get
			{
				Texture2D t = new Texture2D(2, 2);
				t.LoadImage(bytes);
				return t;
			}
		}
		public AssetBundle assetBundle
		{
			get
			{
				if (m_bundle == null && isDone && m_error == null)
				{
					m_bundle = new AssetBundle();
					m_bundle.name = m_url;
				}
				return m_bundle;
			}
		}

		/// <summary>
		/// Version and crc are ignored and nothing is cached, so each call sends a new request.
		/// Unity serves a cached bundle of that version.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? "").Replace("%20", "+"); }

		/// <summary>
		/// Does nothing, so the request keeps running. Unity's Dispose aborts it and frees its
		/// data.
		/// </summary>
		public void Dispose() { }
	}
}
