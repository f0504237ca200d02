// Stands in for the Aliyun Green (content moderation) C# SDK: Core.Request, Service.HttpClient (ROA-signed POSTs), Model.ClientInfo and the Common header names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Aliyun.Green.Common;
using Aliyun.Green.Utils;

namespace Aliyun.Green.Model
{
	/// <summary>What the client says about itself in each call's clientInfo parameter.</summary>
	public class ClientInfo
	{
	}
}

namespace Aliyun.Green.Common
{
	internal static class GreenHeaders
	{
		public const string Version = "x-acs-version";
		public const string Nonce = "x-acs-signature-nonce";
		public const string SignatureVersion = "x-acs-signature-version";
		public const string SignatureMethod = "x-acs-signature-method";
		public const string ApiVersion = "2017-01-12";
	}
}

namespace Aliyun.Green.Core
{
	/// <summary>One call: the JSON body, the action path, the query parameters and the target.</summary>
	public class Request
	{
		public Request(object body, string action)
		{
			this.body = body;
			this.action = action;
		}

		public object body { get; private set; }
		public string action { get; private set; }
		public string domain { get; set; }
		public string accessKeyId { get; set; }
		public string accessKeySecret { get; set; }
		public SortedDictionary<string, string> queryParameters { get; } = new SortedDictionary<string, string>(StringComparer.Ordinal);

		public void addQueryParameter(string name, string value) => queryParameters[name] = value;
	}
}

namespace Aliyun.Green.Service
{
	/// <summary>
	/// Sends a Request as an ROA call: POST of the JSON body with Content-MD5, Date, the x-acs headers and
	/// "Authorization: acs id:signature". Calls go to Address (the player's --green-address, loopback by default) whatever
	/// domain the request names, since the service is not reached from here.
	/// </summary>
	public static class HttpClient
	{
		public static string Address = "http://127.0.0.1:7103";

		static readonly System.Net.Http.HttpClient http = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		public static string getResponse(Core.Request req) => Send(req);

		/// <summary>The same call; the SDK keeps it apart for the results poll.</summary>
		public static string getResponse1(Core.Request req) => Send(req);

		static string Send(Core.Request req)
		{
			string json = JSON.stringify<object>(req.body);
			byte[] bytes = Encoding.UTF8.GetBytes(json);
			string md5 = Encode.Base64Encode(System.Security.Cryptography.MD5.HashData(bytes));
			string date = DateTime.UtcNow.ToString("r");
			var acs = new SortedDictionary<string, string>(StringComparer.Ordinal)
			{
				[GreenHeaders.Version] = GreenHeaders.ApiVersion,
				[GreenHeaders.Nonce] = Guid.NewGuid().ToString(),
				[GreenHeaders.SignatureVersion] = "1.0",
				[GreenHeaders.SignatureMethod] = "HMAC-SHA1",
			};
			string query = string.Join("&", req.queryParameters.Select(p => p.Key + "=" + p.Value));
			string toSign = "POST\napplication/json\n" + md5 + "\napplication/json\n" + date + "\n"
				+ string.Concat(acs.Select(h => h.Key + ":" + h.Value + "\n")) + req.action + (query.Length > 0 ? "?" + query : "");
			string signature = Encode.Base64Encode(Cryptography.HMACSHA1(toSign, req.accessKeySecret));

			string url = Address.TrimEnd('/') + req.action + (query.Length > 0 ? "?" + string.Join("&", req.queryParameters.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value))) : "");
			var msg = new HttpRequestMessage(System.Net.Http.HttpMethod.Post, url) { Content = new ByteArrayContent(bytes) };
			msg.Content.Headers.TryAddWithoutValidation("Content-Type", "application/json");
			msg.Content.Headers.TryAddWithoutValidation("Content-MD5", md5);
			msg.Headers.TryAddWithoutValidation("Accept", "application/json");
			msg.Headers.TryAddWithoutValidation("Date", date);
			foreach (var h in acs) msg.Headers.TryAddWithoutValidation(h.Key, h.Value);
			msg.Headers.TryAddWithoutValidation("Authorization", "acs " + req.accessKeyId + ":" + signature);
			using (HttpResponseMessage resp = http.Send(msg))
				return resp.Content.ReadAsStringAsync().GetAwaiter().GetResult();
		}
	}
}
