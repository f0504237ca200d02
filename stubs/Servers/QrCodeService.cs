// Stands in for the QR-code login and pay service of PCScanCodeLogin (game/PelvaVio/PCScanCodeLogin.cs): a plain sign-in stand-in served by the web server.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Text.Json.Nodes;

namespace Servers
{
    /// <summary>
    /// POST /pc/qrcode.*: the body is the client's {"id", "client", "data"}; each answer is {"id", "state": {"code",
    /// "msg"}, "data"}, code 200 when done. login.get issues a login code (data.pcLoginUuid, qrcode, timeout) and
    /// pay.get a pay code for an order with cpOrderId and amount (data.pcPayUuid, qrcode, timeout). A poll of an issued
    /// code answers that nothing was scanned (login.poll: status "unscanned") or paid (pay.poll: status "unpaid"),
    /// always; a code not issued gets 404. A token exchange is refused (401).
    /// </summary>
    public static class QrCodeService
    {
        const int CodeTimeout = 300;
        static readonly ConcurrentDictionary<string, string> loginCodes = new ConcurrentDictionary<string, string>(), payCodes = new ConcurrentDictionary<string, string>();

        /// <summary>Whether the path is one of the service's.</summary>
        public static bool Handles(string path) => path.StartsWith("/pc/qrcode.");

        /// <summary>The answer to a request for path with this body.</summary>
        public static JsonObject Answer(string path, string body)
        {
            JsonNode request;
            try { request = JsonNode.Parse(body); } catch (Exception) { request = null; }
            string id = request?["id"]?.ToString();
            JsonNode data = request?["data"];
            if (data == null) return State(id, 400, "the request has no data");
            switch (path)
            {
                case "/pc/qrcode.login.get": return Issue(id, loginCodes, "pcLoginUuid", "login");
                case "/pc/qrcode.login.poll": return Poll(id, loginCodes, data, "pcLoginUuid", "unscanned");
                case "/pc/qrcode.token.exchange": return State(id, 401, "token refused");
                case "/pc/qrcode.pay.get":
                    JsonNode order = data["orderInfo"];
                    if (string.IsNullOrEmpty(order?["cpOrderId"]?.ToString()) || string.IsNullOrEmpty(order?["amount"]?.ToString()))
                        return State(id, 400, "the order has no cpOrderId or amount");
                    return Issue(id, payCodes, "pcPayUuid", "pay");
                case "/pc/qrcode.pay.poll": return Poll(id, payCodes, data, "pcPayUuid", "unpaid");
                default: return State(id, 404, "no such call");
            }
        }

        static JsonObject State(string id, int code, string msg, JsonObject data = null)
            => new JsonObject { ["id"] = id, ["state"] = new JsonObject { ["code"] = code, ["msg"] = msg }, ["data"] = data ?? new JsonObject() };

        static JsonObject Issue(string id, ConcurrentDictionary<string, string> codes, string key, string kind)
        {
            string uuid = Guid.NewGuid().ToString("N");
            codes[uuid] = id;
            return State(id, 200, "OK", new JsonObject { [key] = uuid, ["qrcode"] = "qrcode:" + kind + ":" + uuid, ["timeout"] = CodeTimeout });
        }

        static JsonObject Poll(string id, ConcurrentDictionary<string, string> codes, JsonNode data, string key, string status)
        {
            string uuid = data[key]?.ToString();
            if (uuid == null || !codes.ContainsKey(uuid)) return State(id, 404, "no such code");
            return State(id, 200, "OK", new JsonObject { [key] = uuid, ["status"] = status });
        }
    }
}
