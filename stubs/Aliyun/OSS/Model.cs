// Stands in for the Aliyun OSS .NET SDK's request, result and metadata classes, as the first commit's fragments and helpers call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Aliyun.OSS.Model;

namespace Aliyun.OSS
{
	/// <summary>Progress of a transfer; the counts are settable, as the helper tasks set them.</summary>
	public class StreamTransferProgressArgs : EventArgs
	{
		public StreamTransferProgressArgs(long incrementTransferred, long transferred, long total)
		{
			IncrementTransferred = incrementTransferred;
			TransferredBytes = transferred;
			TotalBytes = total;
		}
		public long IncrementTransferred { get; private set; }
		public long TransferredBytes { get; set; }
		public long TotalBytes { get; set; }
		public int PercentDone => TotalBytes > 0 ? (int)(TransferredBytes * 100 / TotalBytes) : 0;
		public override string ToString() => "Transfer Statistics. Percentage completed: " + PercentDone + ", Bytes transferred: " + TransferredBytes + ", Total bytes to transfer: " + TotalBytes;
	}

	/// <summary>
	/// In this stub there is no UserMetadata, unlike the SDK's ObjectMetadata, so x-oss-meta-*
	/// headers are neither sent with an upload nor read back from an answer.
	/// </summary>
	public class ObjectMetadata
	{
		public string ContentType { get; set; }
		public long ContentLength { get; set; }
		public string ContentMd5 { get; set; }
		public string ETag { get; internal set; }
		public DateTime LastModified { get; internal set; }
	}

	/// <summary>What every OSS answer carries: status, request id, length and the headers kept.</summary>
	public class GenericResult
	{
		public HttpStatusCode HttpStatusCode { get; set; }
		public string RequestId { get; set; }
		public long ContentLength { get; set; }
		public IDictionary<string, string> ResponseMetadata { get; } = new Dictionary<string, string>();
	}

	public class PutObjectResult : GenericResult
	{
		public string ETag { get; internal set; }
	}

	public class OssObjectSummary
	{
		public string BucketName { get; internal set; }
		public string Key { get; internal set; }
		public string ETag { get; internal set; }
		public long Size { get; internal set; }
		public DateTime LastModified { get; internal set; }
		public string StorageClass { get; internal set; }
	}

	public class ObjectListing : GenericResult
	{
		public ObjectListing(string bucketName) { BucketName = bucketName; }
		public string BucketName { get; private set; }
		public string Prefix { get; internal set; }
		public string Marker { get; internal set; }
		public int MaxKeys { get; internal set; }
		public string Delimiter { get; internal set; }
		public bool IsTruncated { get; internal set; }
		public string NextMarker { get; internal set; }
		public List<OssObjectSummary> ObjectSummaries { get; } = new List<OssObjectSummary>();
		public List<string> CommonPrefixes { get; } = new List<string>();

		/// <summary>The listing a ListBucketResult body gives; keys are url-decoded when the body says so.</summary>
		internal static ObjectListing From(ListBucketResult r, Func<string, string> decode)
		{
			Func<string, string> d = s => s == null || r.EncodingType == null ? s : decode(s);
			var l = new ObjectListing(r.Name)
			{
				Prefix = d(r.Prefix), Marker = d(r.Marker), MaxKeys = r.MaxKeys, Delimiter = d(r.Delimiter),
				IsTruncated = r.IsTruncated, NextMarker = d(r.NextMarker),
			};
			foreach (var c in r.Contents ?? new ListBucketResult.Content[0])
				l.ObjectSummaries.Add(new OssObjectSummary { BucketName = r.Name, Key = d(c.Key), ETag = Util.OssUtils.TrimQuotes(c.ETag), Size = c.Size, LastModified = c.LastModified, StorageClass = c.StorageClass });
			foreach (var p in r.CommonPrefixes ?? new ListBucketResult.PrefixEntry[0])
				l.CommonPrefixes.Add(d(p.Prefix));
			return l;
		}
	}

	public class OssObject : IDisposable
	{
		public string BucketName { get; internal set; }
		public string Key { get; internal set; }
		public Stream Content { get; internal set; }
		public ObjectMetadata Metadata { get; internal set; }
		public void Dispose() => Content?.Dispose();
	}

	public class PutObjectRequest
	{
		public PutObjectRequest(string bucketName, string key, Stream content, ObjectMetadata metadata)
		{
			BucketName = bucketName; Key = key; Content = content; Metadata = metadata;
		}
		public string BucketName { get; private set; }
		public string Key { get; private set; }
		public Stream Content { get; private set; }
		public ObjectMetadata Metadata { get; private set; }
		public EventHandler<StreamTransferProgressArgs> StreamTransferProgress { get; set; }
	}

	public class GetObjectRequest
	{
		public GetObjectRequest(string bucketName, string key) { BucketName = bucketName; Key = key; }
		public string BucketName { get; private set; }
		public string Key { get; private set; }
		public EventHandler<StreamTransferProgressArgs> StreamTransferProgress { get; set; }
	}

	public class ListObjectsRequest
	{
		public ListObjectsRequest(string bucketName) { BucketName = bucketName; }
		public string BucketName { get; private set; }
		public string Prefix { get; set; }
		public string Marker { get; set; }
		public int? MaxKeys { get; set; }
		public string Delimiter { get; set; }
	}

	public class AbortMultipartUploadRequest
	{
		public AbortMultipartUploadRequest(string bucketName, string key, string uploadId) { BucketName = bucketName; Key = key; UploadId = uploadId; }
		public string BucketName { get; private set; }
		public string Key { get; private set; }
		public string UploadId { get; private set; }
	}

	/// <summary>Headers the server is to answer with (response-* parameters, signed).</summary>
	public class ResponseHeaderOverrides
	{
		/// <summary>
		/// Only these two overrides exist in this stub; the SDK's class also carries
		/// content-language, expires, content-disposition and content-encoding, each sent as a
		/// signed response-* parameter.
		/// </summary>
		public string ContentType { get; set; }
		public string CacheControl { get; set; }
	}

	/// <summary>A presigned url's parts; (bucket, method) without a key addresses the bucket itself.</summary>
	public class GeneratePresignedUriRequest
	{
		public GeneratePresignedUriRequest(string bucketName, string key) : this(bucketName, key, SignHttpMethod.Get) { }
		public GeneratePresignedUriRequest(string bucketName, SignHttpMethod method) : this(bucketName, null, method) { }
		public GeneratePresignedUriRequest(string bucketName, string key, SignHttpMethod method)
		{
			BucketName = bucketName; Key = key; Method = method;
			Expiration = DateTime.Now.AddMinutes(15);
		}
		public string BucketName { get; set; }
		public string Key { get; set; }
		public SignHttpMethod Method { get; set; }
		public DateTime Expiration { get; set; }
		public string ContentType { get; set; }
		public string ContentMd5 { get; set; }
		/// <summary>x-oss-process (image processing on the server).</summary>
		public string Process { get; set; }
		public ResponseHeaderOverrides ResponseHeaders { get; } = new ResponseHeaderOverrides();
		public IDictionary<string, string> QueryParams { get; } = new Dictionary<string, string>();
		public void AddQueryParam(string param, string value) => QueryParams[param] = value;
	}
}

namespace Aliyun.OSS.Common
{
	/// <summary>
	/// In this stub the connection timeout is the only setting; the SDK's configuration also holds
	/// the retry count, proxy and connection-limit settings.
	/// </summary>
	public class ClientConfiguration
	{
		/// <summary>Milliseconds; -1 waits without end.</summary>
		public int ConnectionTimeout { get; set; } = -1;
	}

	public class OssException : Exception
	{
		public OssException(string message) : base(message) { }
		public OssException(string errorCode, string message, string requestId, string hostId) : base(message)
		{
			ErrorCode = errorCode; RequestId = requestId; HostId = hostId;
		}
		public string ErrorCode { get; private set; }
		public string RequestId { get; private set; }
		public string HostId { get; private set; }
	}
}
