// Stands in for the Aliyun OSS .NET SDK's utilities: OssUtils (checks, MD5, V1 signing), HttpUtils, HttpHeaders, StringValueAttribute and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Aliyun.OSS.Util
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class StringValueAttribute : Attribute
	{
		public StringValueAttribute(string value) { Value = value; }
		public string Value { get; private set; }
	}

	public static class HttpHeaders
	{
		public const string ContentType = "Content-Type";
		public const string ContentMd5 = "Content-MD5";
		public const string ContentLength = "Content-Length";
		public const string Date = "Date";
		public const string ETag = "ETag";
		public const string Authorization = "Authorization";
		public const string SecurityToken = "x-oss-security-token";
	}

	public static class OssUtils
	{
		/// <summary>Query parameters that are part of what V1 signs (the sub-resources).</summary>
		internal static readonly HashSet<string> SubResources = new HashSet<string>
		{
			"acl", "delete", "uploads", "uploadId", "partNumber", "security-token", "x-oss-process",
			"response-content-type", "response-cache-control",
		};

		/// <summary>Base64 of the MD5 of partSize bytes from the stream's position; the position is put back.</summary>
		public static string ComputeContentMd5(Stream input, long partSize)
		{
			long start = input.Position;
			using (var md5 = MD5.Create())
			{
				var buffer = new byte[8192];
				long left = partSize;
				int n;
				while (left > 0 && (n = input.Read(buffer, 0, (int)Math.Min(buffer.Length, left))) > 0)
				{
					md5.TransformBlock(buffer, 0, n, null, 0);
					left -= n;
				}
				md5.TransformFinalBlock(buffer, 0, 0);
				input.Position = start;
				return Convert.ToBase64String(md5.Hash);
			}
		}

		public static string TrimQuotes(string s) => s?.Trim('"');

		public static void CheckBucketName(string bucketName)
		{
			if (bucketName == null || !Regex.IsMatch(bucketName, "^[a-z0-9][a-z0-9-]{1,61}[a-z0-9]$"))
				throw new ArgumentException(Properties.Resources.BucketNameInvalid, "bucketName");
		}

		public static void CheckObjectKey(string key)
		{
			if (string.IsNullOrEmpty(key) || Encoding.UTF8.GetByteCount(key) > 1023 || key.StartsWith("/") || key.StartsWith("\\"))
				throw new ArgumentException(Properties.Resources.ObjectKeyInvalid, "key");
		}

		internal static bool IsIp(string host) => IPAddress.TryParse(host, out _) || host == "localhost";

		/// <summary>The url of bucket/key: path style for an address, virtual-host style for a name.</summary>
		internal static Uri MakeUri(Uri endpoint, string bucket, string key, string query)
		{
			string path = "/" + (bucket == null ? "" : IsIp(endpoint.Host) ? bucket + "/" : "") + EncodeKey(key ?? "");
			string host = bucket == null || IsIp(endpoint.Host) ? endpoint.Authority : bucket + "." + endpoint.Authority;
			return new Uri(endpoint.Scheme + "://" + host + path + (string.IsNullOrEmpty(query) ? "" : "?" + query));
		}

		internal static string EncodeKey(string key) => string.Join("/", key.Split('/').Select(Uri.EscapeDataString));

		internal static string Query(IEnumerable<KeyValuePair<string, string>> ps)
			=> string.Join("&", ps.Select(p => Uri.EscapeDataString(p.Key) + (p.Value == null ? "" : "=" + Uri.EscapeDataString(p.Value))));

		/// <summary>"/bucket/key" and the sub-resources in order, values as they are.</summary>
		internal static string CanonicalResource(string bucket, string key, IDictionary<string, string> ps)
		{
			string res = "/" + (bucket == null ? "" : bucket + "/" + (key ?? ""));
			// Only the nine names in SubResources are signed in this stub; the SDK signs many
			// more, such as response-content-disposition, response-expires, lifecycle or cors, so
			// such a parameter added through AddQueryParam goes into the url here but not into the
			// signature.
			var subs = ps.Where(p => SubResources.Contains(p.Key)).OrderBy(p => p.Key, StringComparer.Ordinal)
				.Select(p => p.Value == null ? p.Key : p.Key + "=" + p.Value).ToArray();
			return subs.Length == 0 ? res : res + "?" + string.Join("&", subs);
		}

		/// <summary>V1: base64 HMAC-SHA1 of "VERB\nMD5\nType\nDate-or-Expires\n" + x-oss headers + resource.</summary>
		internal static string Sign(string secret, string verb, string md5, string type, string dateOrExpires, IDictionary<string, string> ossHeaders, string resource)
		{
			var sb = new StringBuilder();
			sb.Append(verb).Append('\n').Append(md5).Append('\n').Append(type).Append('\n').Append(dateOrExpires).Append('\n');
			foreach (var h in ossHeaders.Where(h => h.Key.StartsWith("x-oss-", StringComparison.OrdinalIgnoreCase))
				.OrderBy(h => h.Key.ToLowerInvariant(), StringComparer.Ordinal))
				sb.Append(h.Key.ToLowerInvariant()).Append(':').Append(h.Value).Append('\n');
			sb.Append(resource);
			using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(secret)))
				return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString())));
		}
	}

	public static class HttpUtils
	{
		/// <summary>
		/// The table holds 14 extensions, far fewer than the SDK's map, so a key such as
		/// "style.css" gets application/octet-stream here where the SDK gives text/css.
		/// </summary>
		static readonly Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ ".png", "image/png" }, { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" }, { ".gif", "image/gif" },
			{ ".bmp", "image/bmp" }, { ".txt", "text/plain" }, { ".json", "application/json" }, { ".xml", "application/xml" },
			{ ".html", "text/html" }, { ".mp4", "video/mp4" }, { ".mp3", "audio/mpeg" }, { ".wav", "audio/wav" },
			{ ".amr", "audio/amr" }, { ".zip", "application/zip" },
		};

		/// <summary>The MIME type of the key's extension, else of the file's, else application/octet-stream.</summary>
		public static string GetContentType(string key, string filePath)
		{
			string t;
			if (types.TryGetValue(Path.GetExtension(key ?? "") ?? "", out t)) return t;
			if (types.TryGetValue(Path.GetExtension(filePath ?? "") ?? "", out t)) return t;
			return "application/octet-stream";
		}

		public static string EncodeUri(string value) => Uri.EscapeDataString(value);
		public static string DecodeUri(string value) => Uri.UnescapeDataString(value);
	}
}

namespace Aliyun.OSS.Properties
{
	internal static class Resources
	{
		public const string ExceptionIfArgumentStringIsNullOrEmpty = "The argument must not be null or empty.";
		public const string BucketNameInvalid = "The bucket name is invalid: 3 to 63 lower-case letters, digits or '-', not starting or ending with '-'.";
		public const string ObjectKeyInvalid = "The object key is invalid: 1 to 1023 bytes, not starting with '/' or '\\'.";
	}
}
