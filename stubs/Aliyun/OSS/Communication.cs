// Stands in for the Aliyun OSS .NET SDK's request pipeline: credentials, the V1 header signer, ServiceRequest/Response, ExecutionContext, the HTTP service client and OssCommand.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Aliyun.OSS.Common;
using Aliyun.OSS.Common.Authentication;
using Aliyun.OSS.Common.Communication;
using Aliyun.OSS.Common.Handlers;
using Aliyun.OSS.Common.Model;
using Aliyun.OSS.Model;
using Aliyun.OSS.Util;

namespace Aliyun.OSS.Common.Authentication
{
	public class DefaultCredentials : ICredentials
	{
		public DefaultCredentials(string accessKeyId, string accessKeySecret, string securityToken)
		{
			AccessKeyId = accessKeyId; AccessKeySecret = accessKeySecret; SecurityToken = securityToken;
		}
		public string AccessKeyId { get; private set; }
		public string AccessKeySecret { get; private set; }
		public string SecurityToken { get; private set; }
		public bool UseToken => !string.IsNullOrEmpty(SecurityToken);
	}

	/// <summary>Signs a request in its headers: Date, the token, "Authorization: OSS id:signature".</summary>
	internal class OssRequestSigner : IRequestSigner
	{
		public void Sign(ServiceRequest request, ICredentials credentials)
		{
			var h = request.Headers;
			h[HttpHeaders.Date] = DateTime.UtcNow.ToString("r");
			if (credentials.UseToken) h[HttpHeaders.SecurityToken] = credentials.SecurityToken;
			string Get(string k) => h.TryGetValue(k, out string v) ? v : "";
			string sig = OssUtils.Sign(credentials.AccessKeySecret, request.Method.ToString().ToUpperInvariant(), Get(HttpHeaders.ContentMd5),
				Get(HttpHeaders.ContentType), h[HttpHeaders.Date], h, OssUtils.CanonicalResource(request.Bucket, request.Key, request.Parameters));
			h[HttpHeaders.Authorization] = "OSS " + credentials.AccessKeyId + ":" + sig;
		}
	}
}

namespace Aliyun.OSS.Common.Communication
{
	internal class ServiceRequest
	{
		public HttpMethod Method { get; set; }
		public Uri Endpoint { get; set; }
		public string Bucket { get; set; }
		public string Key { get; set; }
		public IDictionary<string, string> Parameters { get; set; } = new Dictionary<string, string>();
		public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public Stream Content { get; set; }
		public Uri BuildRequestUri() => OssUtils.MakeUri(Endpoint, Bucket, Key, OssUtils.Query(Parameters));
	}

	internal class ServiceResponse : IDisposable
	{
		public System.Net.HttpStatusCode StatusCode { get; set; }
		public IDictionary<string, string> Headers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public Stream Content { get; set; }
		public bool IsSuccessful => (int)StatusCode / 100 == 2;
		public void Dispose() => Content?.Dispose();
	}

	internal class ExecutionContext
	{
		public IRequestSigner Signer { get; set; }
		public ICredentials Credentials { get; set; }
		public IList<IResponseHandler> ResponseHandlers { get; } = new List<IResponseHandler> { new ErrorResponseHandler() };
	}

	/// <summary>Turns an error answer into an OssException with the body's code and message.</summary>
	internal class ErrorResponseHandler : IResponseHandler
	{
		public void Handle(ServiceResponse response)
		{
			if (response.IsSuccessful) return;
			ErrorResult e = null;
			try { if (response.Content != null && response.Content.Length > 0) e = XmlBody.Read<ErrorResult>(response.Content); } catch (InvalidOperationException) { }
			response.Headers.TryGetValue("x-oss-request-id", out string id);
			throw new OssException(e?.Code ?? response.StatusCode.ToString(), e?.Message ?? "The server answered " + (int)response.StatusCode, e?.RequestId ?? id, e?.HostId);
		}
	}

	/// <summary>Sends requests over HTTP; the answer's body is read whole into memory.</summary>
	internal class ServiceClient : IServiceClient
	{
		readonly System.Net.Http.HttpClient http;

		public ServiceClient(ClientConfiguration config)
		{
			http = new System.Net.Http.HttpClient { Timeout = config.ConnectionTimeout > 0 ? TimeSpan.FromMilliseconds(config.ConnectionTimeout) : System.Threading.Timeout.InfiniteTimeSpan };
		}

		public ServiceResponse Send(ServiceRequest request, ExecutionContext context)
		{
			// A request is tried once, and a connection error or timeout becomes an OssException
			// at once. The SDK's client retries failed requests up to the configuration's
			// MaxErrorRetry.
			try { return SendAsync(request).GetAwaiter().GetResult(); }
			catch (HttpRequestException e) { throw new OssException("ConnectionFailure", e.Message, null, null); }
			catch (TaskCanceledException e) { throw new OssException("RequestTimeout", e.Message, null, null); }
		}

		async Task<ServiceResponse> SendAsync(ServiceRequest request)
		{
			var msg = new HttpRequestMessage(new System.Net.Http.HttpMethod(request.Method.ToString().ToUpperInvariant()), request.BuildRequestUri());
			if (request.Content != null) msg.Content = new StreamContent(request.Content);
			foreach (var h in request.Headers)
			{
				if (h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
				{
					if (msg.Content == null) msg.Content = new ByteArrayContent(new byte[0]);
					msg.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
				}
				else msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
			}
			using (HttpResponseMessage resp = await http.SendAsync(msg))
			{
				var r = new ServiceResponse { StatusCode = resp.StatusCode, Content = new MemoryStream(await resp.Content.ReadAsByteArrayAsync()) };
				foreach (var h in resp.Headers.Concat(resp.Content.Headers)) r.Headers[h.Key] = string.Join(", ", h.Value);
				return r;
			}
		}

		public IAsyncResult BeginSend(ServiceRequest request, ExecutionContext context, AsyncCallback callback, object state)
			=> Internal.AsyncCall.Begin(() => Send(request, context), callback, state);

		public ServiceResponse EndSend(IAsyncResult asyncResult) => Internal.AsyncCall.End<ServiceResponse>(asyncResult);
	}
}

namespace Aliyun.OSS.Common.Internal
{
	/// <summary>The Begin/End pattern over a task: the callback runs on the worker when it is done.</summary>
	internal static class AsyncCall
	{
		public static IAsyncResult Begin<T>(Func<T> work, AsyncCallback callback, object state)
		{
			var tcs = new TaskCompletionSource<T>(state);
			Task.Run(() =>
			{
				try { tcs.SetResult(work()); } catch (Exception e) { tcs.SetException(e); }
				callback?.Invoke(tcs.Task);
			});
			return tcs.Task;
		}

		public static T End<T>(IAsyncResult ar) => ((Task<T>)ar).GetAwaiter().GetResult();
	}
}

namespace Aliyun.OSS.Common.Utils
{
	/// <summary>A stream that reports what passes through it to a progress handler.</summary>
	internal class ProgressStream : Stream
	{
		readonly Stream inner; readonly object sender; readonly EventHandler<StreamTransferProgressArgs> handler; readonly long total;
		long done;

		public ProgressStream(Stream inner, object sender, EventHandler<StreamTransferProgressArgs> handler, long total)
		{
			this.inner = inner; this.sender = sender; this.handler = handler; this.total = total;
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			int n = inner.Read(buffer, offset, count);
			if (n > 0) { done += n; handler?.Invoke(sender, new StreamTransferProgressArgs(n, done, total)); }
			return n;
		}
		public override bool CanRead => true;
		public override bool CanSeek => false;
		public override bool CanWrite => false;
		public override long Length => total;
		public override long Position { get => done; set => throw new NotSupportedException(); }
		public override void Flush() { }
		public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
		public override void SetLength(long value) => throw new NotSupportedException();
		public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
		protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
	}
}

namespace Aliyun.OSS.Commands
{
	using ExecutionContext = Aliyun.OSS.Common.Communication.ExecutionContext;
	using HttpMethod = Aliyun.OSS.Common.Communication.HttpMethod;

	/// <summary>One OSS operation: its method, bucket, key and parameters, signed and sent through the service client.</summary>
	internal abstract class OssCommand
	{
		protected OssCommand(IServiceClient client, Uri endpoint, ExecutionContext context)
		{
			Client = client; Endpoint = endpoint; Context = context;
		}

		protected IServiceClient Client { get; private set; }
		protected Uri Endpoint { get; private set; }
		protected ExecutionContext Context { get; private set; }
		protected virtual HttpMethod Method => HttpMethod.Get;
		protected virtual string Bucket => null;
		protected virtual string Key => null;
		protected virtual IDictionary<string, string> Parameters => new Dictionary<string, string>();
		protected virtual IDictionary<string, string> Headers => new Dictionary<string, string>();
		protected virtual Stream Content => null;

		/// <summary>The answer, or an OssException for an error status.</summary>
		public ServiceResponse Execute()
		{
			var request = new ServiceRequest { Method = Method, Endpoint = Endpoint, Bucket = Bucket, Key = Key, Parameters = Parameters, Content = Content };
			foreach (var h in Headers) request.Headers[h.Key] = h.Value;
			Context.Signer.Sign(request, Context.Credentials);
			ServiceResponse response = Client.Send(request, Context);
			foreach (IResponseHandler handler in Context.ResponseHandlers) handler.Handle(response);
			return response;
		}
	}

	/// <summary>A command whose parts are given, for the client's plain operations.</summary>
	internal class GenericCommand : OssCommand
	{
		readonly HttpMethod method; readonly string bucket, key; readonly IDictionary<string, string> parameters, headers; readonly Stream content;

		public GenericCommand(IServiceClient client, Uri endpoint, ExecutionContext context, HttpMethod method, string bucket, string key,
			IDictionary<string, string> parameters = null, IDictionary<string, string> headers = null, Stream content = null) : base(client, endpoint, context)
		{
			this.method = method; this.bucket = bucket; this.key = key; this.content = content;
			this.parameters = parameters ?? new Dictionary<string, string>();
			this.headers = headers ?? new Dictionary<string, string>();
		}

		protected override HttpMethod Method => method;
		protected override string Bucket => bucket;
		protected override string Key => key;
		protected override IDictionary<string, string> Parameters => parameters;
		protected override IDictionary<string, string> Headers => headers;
		protected override Stream Content => content;
	}
}
