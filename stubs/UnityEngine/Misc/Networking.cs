// Unity stand-in: UnityEngine.Networking (UnityWebRequest, its handlers and form sections) and WWW, doing real HTTP through HttpClient (a host the code names goes to the address set for it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine.Networking
{
	public partial class UnityWebRequestAsyncOperation : AsyncOperation
	{
		public UnityWebRequest webRequest { get; internal set; }
		public override bool isDone => webRequest.isDone;
		public override float progress => webRequest.isDone ? 1f : webRequest.downloadProgress;
	}

	/// <summary>A request sent on a worker; isDone, progress and the byte counts change while it runs, the completed event comes on the main thread.</summary>
	public partial class UnityWebRequest : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
		/// <summary>
		/// The address on this machine ("127.0.0.1:8480" or "http://127.0.0.1:8480") that answers for a host the code
		/// names, set by the player: a request for that host (any port, http or https) goes there over plain HTTP,
		/// with its path and query.
		/// </summary>
		public static readonly Dictionary<string, string> hostAddresses = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, string> requestHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		Dictionary<string, string> responseHeaders;
		CancellationTokenSource cts;
		UnityWebRequestAsyncOperation operation;
		volatile bool done, aborted, networkError;
		long uploaded, downloaded, uploadTotal, downloadTotal = -1;

		public UnityWebRequest() : this(null, "GET") { }
		public UnityWebRequest(string url) : this(url, "GET") { }
		public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
		public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler) : this(url, method)
		{
			this.downloadHandler = downloadHandler;
			this.uploadHandler = uploadHandler;
		}

		public string url { get; set; }
		public string method { get; set; }
		/// <summary>Seconds; 0 means none.</summary>
		public int timeout { get; set; }
		public UploadHandler uploadHandler { get; set; }
		public DownloadHandler downloadHandler { get; set; }
		public long responseCode { get; private set; }
		public string error { get; private set; }
		public bool isDone => done;
		public bool isNetworkError => done && networkError;
		public bool isHttpError => done && !networkError && responseCode >= 400;
		/// <summary>The old name of isNetworkError: a system error, not an HTTP status.</summary>
		public bool isError => isNetworkError;
		public bool isModifiable => operation == null;
		public ulong uploadedBytes => (ulong)Interlocked.Read(ref uploaded);
		public ulong downloadedBytes => (ulong)Interlocked.Read(ref downloaded);
		public float uploadProgress => done ? 1f : uploadTotal > 0 ? (float)Interlocked.Read(ref uploaded) / uploadTotal : 0f;
		public float downloadProgress
		{
			get
			{
				long total = Interlocked.Read(ref downloadTotal);
				return done ? 1f : total > 0 ? (float)Interlocked.Read(ref downloaded) / total : 0f;
			}
		}

		public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET", new DownloadHandlerBuffer(), null);
		public static UnityWebRequest Delete(string uri) => new UnityWebRequest(uri, "DELETE");
		public static UnityWebRequest Head(string uri) => new UnityWebRequest(uri, "HEAD");
		public static UnityWebRequest Put(string uri, byte[] bodyData)
			=> new UnityWebRequest(uri, "PUT", new DownloadHandlerBuffer(), new UploadHandlerRaw(bodyData));
		public static UnityWebRequest Put(string uri, string bodyData) => Put(uri, Encoding.UTF8.GetBytes(bodyData));
		/// <summary>A multipart/form-data POST of the sections, laid out as Unity lays them out.</summary>
		public static UnityWebRequest Post(string uri, List<IMultipartFormSection> multipartFormSections)
		{
			byte[] boundary = GenerateBoundary();
			var up = new UploadHandlerRaw(SerializeFormSections(multipartFormSections, boundary))
			{
				contentType = "multipart/form-data; boundary=" + Encoding.UTF8.GetString(boundary)
			};
			return new UnityWebRequest(uri, "POST", new DownloadHandlerBuffer(), up);
		}

		public static byte[] GenerateBoundary()
		{
			const string chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
			var rnd = new System.Random();
			return Enumerable.Range(0, 40).Select(_ => (byte)chars[rnd.Next(chars.Length)]).ToArray();
		}

		public static byte[] SerializeFormSections(List<IMultipartFormSection> multipartFormSections, byte[] boundary)
		{
			var crlf = Encoding.UTF8.GetBytes("\r\n");
			var dashes = Encoding.UTF8.GetBytes("--");
			var form = new List<byte>();
			foreach (IMultipartFormSection section in multipartFormSections)
			{
				string headers = "Content-Disposition: form-data";
				if (!string.IsNullOrEmpty(section.sectionName)) headers += "; name=\"" + section.sectionName + "\"";
				if (!string.IsNullOrEmpty(section.fileName)) headers += "; filename=\"" + section.fileName + "\"";
				headers += "\r\n";
				if (!string.IsNullOrEmpty(section.contentType)) headers += "Content-Type: " + section.contentType + "\r\n";
				form.AddRange(crlf); form.AddRange(dashes); form.AddRange(boundary); form.AddRange(crlf);
				form.AddRange(Encoding.UTF8.GetBytes(headers));
				form.AddRange(crlf);
				form.AddRange(section.sectionData ?? new byte[0]);
			}
			form.AddRange(crlf); form.AddRange(dashes); form.AddRange(boundary); form.AddRange(dashes); form.AddRange(crlf);
			return form.ToArray();
		}

		public void SetRequestHeader(string name, string value)
		{
			if (operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent and its request headers cannot be altered");
			requestHeaders[name] = value;
		}
		public string GetRequestHeader(string name) => requestHeaders.TryGetValue(name, out string v) ? v : null;
		public string GetResponseHeader(string name) => responseHeaders != null && responseHeaders.TryGetValue(name, out string v) ? v : null;
		public Dictionary<string, string> GetResponseHeaders() => responseHeaders;

		public UnityWebRequestAsyncOperation Send() => SendWebRequest();
		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			if (operation != null) throw new InvalidOperationException("UnityWebRequest has already been sent; cannot begin sending the request again");
			operation = new UnityWebRequestAsyncOperation { webRequest = this };
			cts = new CancellationTokenSource();
			if (timeout > 0) cts.CancelAfter(TimeSpan.FromSeconds(timeout));
			Task.Run(Run);
			return operation;
		}

		public void Abort()
		{
			if (done || operation == null) return;
			aborted = true;
			try { cts.Cancel(); } catch (ObjectDisposedException) { }
		}

		public void Dispose()
		{
			Abort();
			uploadHandler?.Dispose();
			downloadHandler?.Dispose();
		}

		async Task Run()
		{
			try
			{
				Uri uri;
				if (!Uri.TryCreate(url, UriKind.Absolute, out uri)) { Fail("Cannot resolve destination host"); return; }
				if (uri.IsFile)
				{
					// "file:///" + an absolute path: the path is what follows "file://", as Unity reads it.
					string path = url.StartsWith("file://") && File.Exists(url.Substring(7)) ? url.Substring(7) : uri.LocalPath;
					if (!File.Exists(path)) { Fail("Cannot connect to destination host"); return; }
					byte[] file = await File.ReadAllBytesAsync(path, cts.Token);
					downloadTotal = file.LongLength;
					downloaded = file.LongLength;
					responseHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					responseCode = 200;
					downloadHandler?.Receive(file, null);
					return;
				}
				if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) { Fail("Unsupported protocol"); return; }
				if (hostAddresses.TryGetValue(uri.Host, out string address))
					uri = new Uri(new Uri(address.Contains("://") ? address : "http://" + address), uri.PathAndQuery);
				using var msg = new HttpRequestMessage(new HttpMethod(method ?? "GET"), uri);
				byte[] body = uploadHandler?.data;
				if (body != null || requestHeaders.Keys.Any(IsContentHeader))
				{
					uploadTotal = body?.LongLength ?? 0;
					msg.Content = new CountingContent(body ?? new byte[0], this);
					if (uploadHandler?.contentType != null) msg.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
				}
				foreach (var h in requestHeaders)
				{
					if (IsContentHeader(h.Key)) { msg.Content.Headers.Remove(h.Key); msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value); }
					else msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
				}
				using HttpResponseMessage resp = await client.SendAsync(msg, HttpCompletionOption.ResponseHeadersRead, cts.Token);
				var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				foreach (var h in resp.Headers.Concat(resp.Content.Headers)) headers[h.Key] = string.Join(", ", h.Value);
				responseHeaders = headers;
				responseCode = (long)resp.StatusCode;
				downloadTotal = resp.Content.Headers.ContentLength ?? -1;
				var buffer = new MemoryStream();
				using (Stream s = await resp.Content.ReadAsStreamAsync(cts.Token))
				{
					var chunk = new byte[16384];
					int n;
					while ((n = await s.ReadAsync(chunk, 0, chunk.Length, cts.Token)) > 0)
					{
						buffer.Write(chunk, 0, n);
						Interlocked.Add(ref downloaded, n);
					}
				}
				if (responseCode >= 400) error = "HTTP/1.1 " + responseCode + " " + resp.ReasonPhrase;
				downloadHandler?.Receive(buffer.ToArray(), resp.Content.Headers.ContentType?.CharSet);
			}
			catch (OperationCanceledException) { Fail(aborted ? "Request aborted" : "Request timeout"); }
			catch (Exception e) when (e is HttpRequestException || e is IOException) { Fail("Cannot connect to destination host"); }
			catch (Exception e) { Fail(e.Message); }
			finally
			{
				done = true;
				EngineLoop.Post(() => operation.Complete());
			}
		}

		void Fail(string message) { networkError = true; error = message; responseCode = 0; }

		static bool IsContentHeader(string name) => name.StartsWith("Content-", StringComparison.OrdinalIgnoreCase) || name.Equals("Expires", StringComparison.OrdinalIgnoreCase);

		/// <summary>The body, sent in chunks so that uploadedBytes grows as it goes.</summary>
		sealed class CountingContent : HttpContent
		{
			readonly byte[] data; readonly UnityWebRequest owner;
			public CountingContent(byte[] data, UnityWebRequest owner) { this.data = data; this.owner = owner; }
			protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
			{
				for (int i = 0; i < data.Length; i += 16384)
				{
					int n = Math.Min(16384, data.Length - i);
					await stream.WriteAsync(data, i, n, owner.cts.Token);
					Interlocked.Add(ref owner.uploaded, n);
				}
			}
			protected override bool TryComputeLength(out long length) { length = data.Length; return true; }
		}
	}

	public partial class DownloadHandler : IDisposable
	{
		byte[] received;
		string charset;
		volatile bool complete;
		public bool isDone => complete;
		public byte[] data => GetData();
		public string text => GetText();
		protected virtual byte[] GetData() => received;
		protected virtual string GetText()
		{
			if (received == null) return null;
			Encoding enc = Encoding.UTF8;
			try { if (!string.IsNullOrEmpty(charset)) enc = Encoding.GetEncoding(charset.Trim('"')); } catch (ArgumentException) { }
			string s = enc.GetString(received);
			return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
		}
		internal virtual void Receive(byte[] bytes, string charset) { received = bytes; this.charset = charset; complete = true; }
		public virtual void Dispose() { }
	}

	public sealed partial class DownloadHandlerBuffer : DownloadHandler
	{
		public static string GetContent(UnityWebRequest www) => www.downloadHandler?.text;
	}

	public sealed partial class DownloadHandlerTexture : DownloadHandler
	{
		readonly bool readable;
		Texture2D tex;
		public DownloadHandlerTexture() : this(false) { }
		public DownloadHandlerTexture(bool readable) { this.readable = readable; }
		/// <summary>The image decoded on first use, on the calling (main) thread.</summary>
		public Texture2D texture
		{
			get
			{
				if (tex == null && data != null) { tex = new Texture2D(2, 2); tex.LoadImage(data, !readable); }
				return tex;
			}
		}
		public static Texture2D GetContent(UnityWebRequest www) => (www.downloadHandler as DownloadHandlerTexture)?.texture;
	}

	public partial class UploadHandler : IDisposable
	{
		public byte[] data { get; protected set; }
		public string contentType { get; set; }
		/// <summary>
		/// Always 0 in this stub, unlike Unity, where the upload handler reports how much of its
		/// body has been sent; the request's uploadProgress and uploadedBytes do grow while the
		/// body goes out.
		/// </summary>
		public float progress => 0f;
		public virtual void Dispose() { }
	}

	public sealed partial class UploadHandlerRaw : UploadHandler
	{
		public UploadHandlerRaw(byte[] data) { this.data = data; }
	}

	public partial interface IMultipartFormSection
	{
		string sectionName { get; }
		byte[] sectionData { get; }
		string fileName { get; }
		string contentType { get; }
	}

	public partial class MultipartFormDataSection : IMultipartFormSection
	{
		readonly string name, content; readonly byte[] bytes;
		public MultipartFormDataSection(string name, byte[] data, string contentType) { this.name = name; bytes = data; content = contentType; }
		public MultipartFormDataSection(string name, byte[] data) : this(name, data, null) { }
		public MultipartFormDataSection(byte[] data) : this(null, data) { }
		public MultipartFormDataSection(string name, string data) : this(name, Encoding.UTF8.GetBytes(data), "text/plain; encoding=utf-8") { }
		public string sectionName => name;
		public byte[] sectionData => bytes;
		public string fileName => null;
		public string contentType => content;
	}
}

namespace UnityEngine
{
	/// <summary>The old web class, over a UnityWebRequest; a coroutine waits on it until it is done.</summary>
	public partial class WWW : CustomYieldInstruction, IDisposable
	{
		readonly UnityWebRequest request;

		public WWW(string url) { request = UnityWebRequest.Get(url); request.SendWebRequest(); }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			var up = postData == null ? null : new UploadHandlerRaw(postData) { contentType = "application/x-www-form-urlencoded" };
			request = new UnityWebRequest(url, postData == null ? "GET" : "POST", new DownloadHandlerBuffer(), up);
			if (headers != null) foreach (var h in headers) request.SetRequestHeader(h.Key, h.Value);
			request.SendWebRequest();
		}

		public string url => request.url;
		public bool isDone => request.isDone;
		public override bool keepWaiting => !request.isDone;
		public float progress => request.downloadProgress;
		public float uploadProgress => request.uploadProgress;
		public int bytesDownloaded => (int)request.downloadedBytes;
		/// <summary>Null while running and on success; the system error or the HTTP status line otherwise.</summary>
		public string error
		{
			get
			{
				if (!request.isDone) return null;
				if (request.isNetworkError) return request.error;
				return request.responseCode >= 400 ? request.error?.Replace("HTTP/1.1 ", "") : null;
			}
		}
		/// <summary>
		/// Holds only the headers the response carried; Unity's WWW also gives the status line
		/// under a STATUS key, which this stub never adds.
		/// </summary>
		public Dictionary<string, string> responseHeaders => request.isDone ? request.GetResponseHeaders() ?? new Dictionary<string, string>() : new Dictionary<string, string>();
		public byte[] bytes => request.isDone ? request.downloadHandler.data ?? new byte[0] : new byte[0];
		public string text => request.isDone ? request.downloadHandler.text ?? "" : "";
		/// <summary>A new texture from the downloaded image on each read.</summary>
		public Texture2D texture
		{
			get
			{
				var tex = new Texture2D(2, 2);
				if (bytes.Length > 0) tex.LoadImage(bytes);
				return tex;
			}
		}
		public void Dispose() => request.Dispose();
	}
}
