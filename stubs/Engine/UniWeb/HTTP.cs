// Stand-in for UniWeb's HTTP.Request: Send() hands the request to System.Net.Http in the
// background; isDone turns true when the reply (response.status, response.Bytes) or the
// exception is in.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace HTTP
{
	public class Headers
	{
		public readonly Dictionary<string, string> values = new Dictionary<string, string>();
		public void Set(string name, string value) { values[name] = value; }
	}

	public class Response
	{
		public int status;
		public byte[] Bytes;
	}

	public class Request
	{
		static readonly HttpClient sClient = new HttpClient();

		public string method = "GET";
		public string uri;
		public byte[] bytes;
		public int connectTimeout = -1;
		public Headers headers = new Headers();
		public Response response;
		public Exception exception;
		volatile bool mDone;

		public Request(string method, string uri)
		{
			this.method = method;
			this.uri = uri;
		}

		public Request(string uri, UnityEngine.WWWForm form)
		{
			method = "POST";
			this.uri = uri;
			bytes = form.data;
			foreach (KeyValuePair<string, string> h in form.headers) headers.Set(h.Key, h.Value);
		}

		public bool isDone { get { return mDone; } }
		public float Progress { get { return mDone ? 1f : 0f; } }

		public void Send()
		{
			Task.Run(async () =>
			{
				try
				{
					HttpRequestMessage msg = new HttpRequestMessage(new HttpMethod(method), uri);
					string contentType = null;
					if (bytes != null) msg.Content = new ByteArrayContent(bytes);
					foreach (KeyValuePair<string, string> h in headers.values)
					{
						if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = h.Value;
						else msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
					if (msg.Content != null && contentType != null) msg.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
					using (var cts = new System.Threading.CancellationTokenSource())
					{
						if (connectTimeout > 0) cts.CancelAfter(connectTimeout * 1000);
						HttpResponseMessage rsp = await sClient.SendAsync(msg, cts.Token);
						response = new Response { status = (int)rsp.StatusCode, Bytes = await rsp.Content.ReadAsByteArrayAsync() };
					}
				}
				catch (Exception e)
				{
					exception = e;
				}
				mDone = true;
			});
		}
	}
}
