// Stands in for the Aliyun OSS .NET SDK's OssClient: V1 presigned urls and the object operations the game's helpers call, over HTTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aliyun.OSS.Commands;
using Aliyun.OSS.Common;
using Aliyun.OSS.Common.Authentication;
using Aliyun.OSS.Common.Communication;
using Aliyun.OSS.Common.Internal;
using Aliyun.OSS.Common.Utils;
using Aliyun.OSS.Model;
using Aliyun.OSS.Util;

namespace Aliyun.OSS
{
	public class OssClient
	{
		readonly Uri endpoint;
		readonly ICredentials credentials;
		readonly IServiceClient serviceClient;

		public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
			: this(new Uri(endpoint), accessKeyId, accessKeySecret, null, new ClientConfiguration()) { }

		public OssClient(Uri endpoint, string accessKeyId, string accessKeySecret, string securityToken, ClientConfiguration configuration)
		{
			this.endpoint = endpoint;
			credentials = new DefaultCredentials(accessKeyId, accessKeySecret, securityToken);
			serviceClient = new ServiceClient(configuration ?? new ClientConfiguration());
		}

		/// <summary>
		/// A url valid until Expiration: the query carries the response-* overrides, x-oss-process, the
		/// added parameters, the token, OSSAccessKeyId, Expires and the V1 signature.
		/// </summary>
		public Uri GeneratePresignedUri(GeneratePresignedUriRequest request)
		{
			var ps = new Dictionary<string, string>(request.QueryParams);
			if (request.ResponseHeaders.ContentType != null) ps["response-content-type"] = request.ResponseHeaders.ContentType;
			if (request.ResponseHeaders.CacheControl != null) ps["response-cache-control"] = request.ResponseHeaders.CacheControl;
			if (request.Process != null) ps["x-oss-process"] = request.Process;
			if (credentials.UseToken) ps["security-token"] = credentials.SecurityToken;
			string expires = new DateTimeOffset(request.Expiration.ToUniversalTime()).ToUnixTimeSeconds().ToString();
			string sig = OssUtils.Sign(credentials.AccessKeySecret, request.Method.ToString().ToUpperInvariant(), request.ContentMd5 ?? "",
				request.ContentType ?? "", expires, new Dictionary<string, string>(), OssUtils.CanonicalResource(request.BucketName, request.Key, ps));
			ps["OSSAccessKeyId"] = credentials.AccessKeyId;
			ps["Expires"] = expires;
			ps["Signature"] = sig;
			return OssUtils.MakeUri(endpoint, request.BucketName, request.Key, OssUtils.Query(ps));
		}

		ServiceResponse Send(HttpMethod method, string bucket, string key, IDictionary<string, string> ps = null, IDictionary<string, string> headers = null, Stream content = null)
		{
			var context = new ExecutionContext { Signer = new OssRequestSigner(), Credentials = credentials };
			return new GenericCommand(serviceClient, endpoint, context, method, bucket, key, ps, headers, content).Execute();
		}

		static ObjectMetadata Metadata(ServiceResponse r)
		{
			var m = new ObjectMetadata();
			if (r.Headers.TryGetValue(HttpHeaders.ContentType, out string t)) m.ContentType = t;
			if (r.Headers.TryGetValue(HttpHeaders.ContentLength, out string l)) m.ContentLength = long.Parse(l);
			if (r.Headers.TryGetValue(HttpHeaders.ContentMd5, out string md5)) m.ContentMd5 = md5;
			if (r.Headers.TryGetValue(HttpHeaders.ETag, out string e)) m.ETag = OssUtils.TrimQuotes(e);
			if (r.Headers.TryGetValue("Last-Modified", out string lm)) m.LastModified = DateTime.Parse(lm).ToUniversalTime();
			return m;
		}

		static void Generic(ServiceResponse r, GenericResult g)
		{
			g.HttpStatusCode = r.StatusCode;
			if (r.Headers.TryGetValue("x-oss-request-id", out string id)) g.RequestId = id;
			if (r.Headers.TryGetValue(HttpHeaders.ContentLength, out string l)) g.ContentLength = long.Parse(l);
			foreach (string k in new[] { HttpHeaders.ETag, HttpHeaders.ContentType, HttpHeaders.Date, HttpHeaders.ContentMd5 })
				if (r.Headers.TryGetValue(k, out string v)) g.ResponseMetadata[k] = k == HttpHeaders.ETag ? OssUtils.TrimQuotes(v) : v;
		}

		public ObjectMetadata GetObjectMetadata(string bucketName, string key)
		{
			// Only five headers are read into the metadata here; x-oss-meta-* user metadata, which
			// the SDK returns with the object metadata, is dropped.
			using (var r = Send(HttpMethod.Head, bucketName, key)) return Metadata(r);
		}

		public void DeleteObject(string bucketName, string key)
		{
			Send(HttpMethod.Delete, bucketName, key).Dispose();
		}

		public ObjectListing ListObjects(ListObjectsRequest request)
		{
			var ps = new Dictionary<string, string>();
			if (!string.IsNullOrEmpty(request.Prefix)) ps["prefix"] = request.Prefix;
			if (!string.IsNullOrEmpty(request.Delimiter)) ps["delimiter"] = request.Delimiter;
			if (!string.IsNullOrEmpty(request.Marker)) ps["marker"] = request.Marker;
			if (request.MaxKeys.HasValue) ps["max-keys"] = request.MaxKeys.Value.ToString();
			using (var r = Send(HttpMethod.Get, request.BucketName, null, ps))
			{
				ObjectListing listing = ObjectListing.From(XmlBody.Read<ListBucketResult>(r.Content), HttpUtils.DecodeUri);
				Generic(r, listing);
				return listing;
			}
		}

		/// <summary>Uploads the content from its position; Content-MD5 is sent and checked when the metadata has it.</summary>
		public PutObjectResult PutObject(PutObjectRequest request)
		{
			OssUtils.CheckBucketName(request.BucketName);
			OssUtils.CheckObjectKey(request.Key);
			ObjectMetadata meta = request.Metadata ?? new ObjectMetadata();
			long length = meta.ContentLength > 0 ? meta.ContentLength : request.Content.Length - request.Content.Position;
			var headers = new Dictionary<string, string>
			{
				[HttpHeaders.ContentType] = meta.ContentType ?? HttpUtils.GetContentType(request.Key, null),
			};
			if (meta.ContentMd5 != null) headers[HttpHeaders.ContentMd5] = meta.ContentMd5;
			var body = new MemoryStream();
			// In this stub the whole content is copied into memory before the request starts, so
			// every progress event fires during that copy, ahead of any network traffic, unlike
			// the SDK, which streams the body and reports progress as it is sent.
			new ProgressStream(request.Content, this, request.StreamTransferProgress, length).CopyTo(body);
			body.Position = 0;
			using (var r = Send(HttpMethod.Put, request.BucketName, request.Key, null, headers, body))
			{
				var result = new PutObjectResult();
				Generic(r, result);
				if (r.Headers.TryGetValue(HttpHeaders.ETag, out string e)) result.ETag = OssUtils.TrimQuotes(e);
				return result;
			}
		}

		/// <summary>The object; its Content reports progress as it is read.</summary>
		public OssObject GetObject(GetObjectRequest request)
		{
			ServiceResponse r = Send(HttpMethod.Get, request.BucketName, request.Key);
			ObjectMetadata meta = Metadata(r);
			return new OssObject
			{
				BucketName = request.BucketName, Key = request.Key, Metadata = meta,
				Content = new ProgressStream(r.Content, this, request.StreamTransferProgress, r.Content.Length),
			};
		}

		/// <summary>
		/// The SDK uploads in parts with a checkpoint file in checkpointDir once the content exceeds the part
		/// size; this stand-in sends the content in one PUT whatever its size.
		/// </summary>
		public PutObjectResult ResumableUploadObject(string bucketName, string key, Stream content, ObjectMetadata metadata, string checkpointDir,
			long? partSize = null, EventHandler<StreamTransferProgressArgs> streamTransferProgress = null)
		{
			return PutObject(new PutObjectRequest(bucketName, key, content, metadata) { StreamTransferProgress = streamTransferProgress });
		}

		public IAsyncResult BeginPutObject(PutObjectRequest request, AsyncCallback callback, object state) => AsyncCall.Begin(() => PutObject(request), callback, state);
		public PutObjectResult EndPutObject(IAsyncResult asyncResult) => AsyncCall.End<PutObjectResult>(asyncResult);
		public IAsyncResult BeginGetObject(GetObjectRequest request, AsyncCallback callback, object state) => AsyncCall.Begin(() => GetObject(request), callback, state);
		public OssObject EndGetObject(IAsyncResult asyncResult) => AsyncCall.End<OssObject>(asyncResult);
		public IAsyncResult BeginListObjects(ListObjectsRequest request, AsyncCallback callback, object state) => AsyncCall.Begin(() => ListObjects(request), callback, state);
		public ObjectListing EndListObjects(IAsyncResult asyncResult) => AsyncCall.End<ObjectListing>(asyncResult);
	}
}
