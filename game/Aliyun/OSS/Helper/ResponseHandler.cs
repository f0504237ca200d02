/*
 * Base class for turning a finished UnityWebRequest into an OSS result. Subclasses implement
 * Handle and use the ContentHandler passed to the constructor for the body. They can call
 * HandleGeneric to copy the status code, request ID, content length and a fixed set of headers
 * into a GenericResult.
 */
using System;
using System.Collections.Generic;
using System.Net;

using Aliyun.OSS.Model;
using Aliyun.OSS.Util;

using UnityEngine.Networking;

namespace Aliyun.OSS.Helper
{
    /// <summary>
    /// 处理UnityWebRequest响应的基类
    /// </summary>
    public abstract class ResponseHandler<TResult, TContentResult> : IResponseHandler<TResult, UnityWebRequest>
    {
        public abstract TResult Handle(UnityWebRequest request);

        protected ResponseHandler(ResponseContentHandler<TContentResult> contentHandler)
        {
            ContentHandler = contentHandler;
        }

        protected ResponseContentHandler<TContentResult> ContentHandler { get; private set; }

        // 按编码类型解码
        protected string Decode(string value, string decodeType)
        {
            // Only the exact string "url" triggers decoding; any other type returns the value
            // unchanged, and a null decodeType throws because Equals is called on it.
            if (decodeType.Equals("url"))
            {
                return HttpUtils.DecodeUri(value);
            }

            return value;
        }

        // 读取通用的响应头
        public void HandleGeneric(UnityWebRequest request, GenericResult result)
        {
            // The status code is set before the header check, so it is filled even when no headers
            // came back.
            result.HttpStatusCode = (HttpStatusCode)request.responseCode;

            Dictionary<string, string> headers = request.GetResponseHeaders();

            if (headers == null)
            {
                return;
            }

            if (headers.ContainsKey("x-oss-request-id"))
            {
                result.RequestId = headers["x-oss-request-id"];
            }

            if (headers.ContainsKey("Content-Length"))
            {
                // long.Parse throws on a non-numeric Content-Length, which stops the headers after
                // it from being read.
                result.ContentLength = long.Parse(headers["Content-Length"]);
            }

            if (headers.ContainsKey("x-oss-server-time"))
            {
                result.ResponseMetadata.Add("x-oss-server-time", headers["x-oss-server-time"]);
            }

            if (headers.ContainsKey("Date"))
            {
                result.ResponseMetadata.Add("Date", headers["Date"]);
            }

            if (headers.ContainsKey("ETag"))
            {
                // Stored without surrounding quotes via OssUtils.TrimQuotes; the other headers are
                // copied as received.
                result.ResponseMetadata.Add("ETag", OssUtils.TrimQuotes(headers["ETag"]));
            }

            if (headers.ContainsKey("Content-Type"))
            {
                result.ResponseMetadata.Add("Content-Type", headers["Content-Type"]);
            }

            if (headers.ContainsKey("x-oss-hash-crc64ecma"))
            {
                result.ResponseMetadata.Add("x-oss-hash-crc64ecma", headers["x-oss-hash-crc64ecma"]);
            }

            if (headers.ContainsKey("Content-MD5"))
            {
                result.ResponseMetadata.Add("Content-MD5", headers["Content-MD5"]);
            }
        }
    }
}
