/*
 * Deletes a list of objects with one signed POST request, run as a Unity coroutine task. CoExecute
 * serializes the task into an XML body and computes the body's MD5. It then signs a URL whose
 * signature covers that MD5 and the XML content type, and sends the body with matching headers.
 * Only a 200 response counts as success. The finally block reports through OnDeleteObjects before
 * marking the task Done and calling onTaskEnd. Abort cancels an in-flight request, or reports an
 * empty list for a task that has not started.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Aliyun.OSS.Common.Internal;
using Aliyun.OSS.Common.Communication;
using Aliyun.OSS.Model;
using Aliyun.OSS.Util;

using UnityEngine;
using UnityEngine.Networking;
using System.Security.Cryptography;

namespace Aliyun.OSS.Helper
{
	public class OssDeleteObjectsTask: OssTask
    {
        // 属性变量
        public bool Quiet { get; protected set; }

        public IList<string> Keys { get; protected set; }

        public OnDeleteObjects OnDeleteObjects { get; protected set; }

        // 工具变量
        private UnityWebRequest request;

        // 构建初始任务
        public OssDeleteObjectsTask(Uri endPoint, string bucket, IList<string> keys, bool quiet, 
            OnDeleteObjects onDeleteObjects,
            int timeOut):
            base(endPoint, bucket, timeOut)
        {
            this.Keys = keys;
            this.Quiet = quiet;
            this.OnDeleteObjects = onDeleteObjects;
        }

        public override string ID 
        { 
            // Reads the realtime clock, so the value changes from one read to the next, e.g.
            // "dels_12.5" at 12.5 seconds after startup, unlike the per-key ID of the single
            // delete task.
            get { return "dels_" + UnityEngine.Time.realtimeSinceStartup; } 
        }

        internal override HttpMethod HttpMethod
        {
            get
            {
                return HttpMethod.Post;
            }
        }

        // 开始运行
        public override void Run(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            try
            {
                ossAssistant.CoRunTask(this.CoExecute(ossAssistant, onTaskEnd));
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
            }
        }

        // 批量删除任务
        protected override IEnumerator CoExecute(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            this.request = null;
            this.Status = OssTaskStatus.Running;

            // 等待请求，避免报Request called before ProcessObjectResult has been called
            yield return new WaitForEndOfFrame();

            OssAssistErrorCode err = OssAssistErrorCode.Other;
            try
            {
                // The request body comes from serializing this task; the bytes read into buffer
                // become both the upload data and the input to the MD5.
                using (var stream = DeleteObjectsRequestSerializer.Instance.Serialize(this))
                {
                    byte[] buffer = new byte[stream.Length];
                    stream.Read(buffer, 0, buffer.Length);
                    var postData = Encoding.UTF8.GetString(buffer);

                    // Created with an empty URL because the URL can only be signed once the MD5 of
                    // the upload data is known; the signed URL is set just before sending.
                    using (UnityWebRequest req = new UnityWebRequest(string.Empty, "POST", new DownloadHandlerBuffer(), new UploadHandlerRaw(buffer)))
                    {
                        var md5 = MD5.Create();
                        var digest = md5.ComputeHash(req.uploadHandler.data);

                        // Content-MD5 is the Base64 form of the raw 16-byte digest, not a hex
                        // string, so it is 24 characters ending in "==".
                        string md5Value = Convert.ToBase64String(digest);

                        var signedUri = this.MakeSignedUriToDeleteObjects(ossAssistant, md5Value);

                        // These headers must equal the ContentType and ContentMd5 given to the
                        // signer, since both were part of what was signed.
                        req.SetRequestHeader("Content-Type", "application/xml");
                        req.SetRequestHeader("Content-MD5", md5Value);
                        req.url = signedUri.AbsoluteUri;
                        req.timeout = TimeOut;
                        this.request = req;
                        yield return req.Send();

                        this.Status = OssTaskStatus.Callback;
                        if (!req.isError && req.responseCode == 200)
                        {
                            err = OssAssistErrorCode.OK;
                        }
                    }
                }
            }
            finally
            {
                if (this.OnDeleteObjects != null)
                {
                    // Only a 200 answer counts as success; any other outcome reports every key as
                    // failed.
                    this.OnDeleteObjects(err == OssAssistErrorCode.OK ? new List<string>() : new List<string>(this.Keys));
                }

                this.request = null;
                this.Status = OssTaskStatus.Done;

                if (onTaskEnd != null)
                {
                    onTaskEnd(this);
                }
            }
        }

        private Uri MakeSignedUriToDeleteObjects(IOssInternalTool ossAssistant, string md5)
        {
            var presignedUriRequest = new GeneratePresignedUriRequest(this.Bucket, SignHttpMethod.Post);
            presignedUriRequest.Expiration = DateTime.Now.AddMinutes(5);
            presignedUriRequest.ContentMd5 = md5;
            // The delete query parameter marks this bucket-level POST as a batch delete, and it is
            // signed along with the MD5 and the content type.
            presignedUriRequest.AddQueryParam("delete", null);
            presignedUriRequest.ContentType = "application/xml";

            var signedUri = ossAssistant.GeneratePresignedUri(presignedUriRequest);

            return signedUri;
        }

        public override void MergeTask(OssTask task)
        {
            OssDeleteObjectsTask t = task as OssDeleteObjectsTask;
            // As with the single delete, subtracting first keeps a handler already merged from t
            // from being added twice.
            if (t != null && t != this)
            {
                //去掉之前的相同操作，避免重复回调。
                this.OnDeleteObjects -= t.OnDeleteObjects;
                //给该任务增加回调操作。
                this.OnDeleteObjects += t.OnDeleteObjects;
            }
        }

        // 中断
        public override void Abort()
        {
            base.Abort();

            // Same rule as the single delete: cancel only a live request, otherwise notify a
            // waiting task, here with an empty list, which is also what a successful run passes.
            if (this.Status == OssTaskStatus.Running && this.request != null && !this.request.isDone)
            {
                this.request.Abort();
            }
            else if (this.Status == OssTaskStatus.WaitForRun && this.OnDeleteObjects != null)
            {
                this.OnDeleteObjects(new List<string>());
            }
        }

        // 本对象的字符串表示
        public override string ToString()
        {
            string keys = string.Empty;
            if (this.Keys != null)
            {
                // Each key is followed by a space, e.g. keys a and b give "keys:a b ", and null
                // Keys gives "keys:".
                foreach (var key in this.Keys)
                {
                    keys += key + " ";
                }
            }
            return string.Format("OssDeleteObjectsTask, keys:{0}", keys);
        }
    }
}
