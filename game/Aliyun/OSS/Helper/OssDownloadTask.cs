/*
 * Downloads one object from a bucket as a Unity coroutine. It signs a GET URL that is valid for
 * five minutes, fetches the bytes with UnityWebRequest, checks them against a Content-MD5 response
 * header if one is sent, and reports the key, an error code and the bytes through OnGetObject.
 * Status moves from Init to Running when the coroutine starts, to Callback once the response
 * arrives, and to Done in a finally block; that block also deregisters the progress handler and
 * calls the end-of-task callback. The in-flight request is kept in a field so that Progress can
 * read the downloaded bytes and Abort can cancel the request, and both of them test Status
 * together with that field.
 */
using System;
using System.Collections;
using Aliyun.OSS;
using Aliyun.OSS.Common.Communication;
using Aliyun.OSS.Util;
using UnityEngine;
using UnityEngine.Networking;

namespace Aliyun.OSS.Helper
{
    public class OssDownloadTask : OssTask
    {
        /// <summary>
        /// Shared by the Progress getter and the coroutine; TotalBytes starts at 0 and only gets
        /// the real size after a successful download.
        /// </summary>
        private StreamTransferProgressArgs progress; // 过程
        /// <summary>
        /// Set just before the request is sent and cleared in the finally block; Abort and
        /// UpdateProgress only act on it while it is non-null.
        /// </summary>
        private UnityWebRequest request;

        public OssDownloadTask(Uri endPoint, string bucket, string key, OnGetObject onGetObject, EventHandler<StreamTransferProgressArgs> progressHandler, int timeOut)
            : base(endPoint, bucket, timeOut)
        {
            this.Key = key;
            this.OnGetObject = onGetObject;
            this.ProgressHandler = progressHandler;
            progress = new StreamTransferProgressArgs(0, 0, 0);
        }

        public string Key { get; protected set; }

        public OnGetObject OnGetObject { get; protected set; }

        public EventHandler<StreamTransferProgressArgs> ProgressHandler { get; protected set; }

        public override StreamTransferProgressArgs Progress
        {
            get
            {
                // Refreshes TransferredBytes from the live request before returning, so callers
                // that poll Progress see the current byte count.
                UpdateProgress();
                return progress;
            }
        }

        public override string ID
        {
            get
            {
                // Tasks for the same key share an ID, e.g. key "img/a.png" gives "down_img/a.png".
                return "down_" + this.Key;
            }
        }

        internal override HttpMethod HttpMethod
        {
            get { return HttpMethod.Get; }
        }

        public override void Run(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            try
            {
                // Exceptions thrown by CoRunTask are only logged here and are not passed to
                // OnGetObject.
                ossAssistant.CoRunTask(CoExecute(ossAssistant, onTaskEnd));
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
            }
        }

        // 下载是通过http
        protected override IEnumerator CoExecute(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            request = null;
            this.Status = OssTaskStatus.Running;
            // 避免因为任务过多,卡住界面
            yield return new WaitForEndOfFrame();

            // Registration happens after the frame wait, and the finally block deregisters on
            // every exit path.
            ossAssistant.RegisterProgressHandler(this, this.ProgressHandler);

            // Starts as Other, so any path that reaches neither success nor a classified failure
            // reports Other, such as an MD5 mismatch or an exception.
            OssAssistErrorCode err = OssAssistErrorCode.Other;
            byte[] bytes = null;
            try
            {
                ObjectMetadata metadata = null;
                // 最好从服务器端获取metadata, 但是我们这里为减少IO调用, 这里直接构造一个Metadata
                if (null == metadata)
                {
                    // Metadata is always built here, so ContentType and ETag stay null, the two
                    // header branches below are skipped, and TotalBytes is 0 until completion.
                    metadata = new ObjectMetadata
                    {
                        ContentLength = 0
                    };
                }

                Uri signedUri = this.MakeSignedUriToGetObject(ossAssistant, this.Bucket, this.Key, metadata);
                using (UnityWebRequest req = UnityWebRequest.Get(signedUri.AbsoluteUri))
                {
                    progress.TotalBytes = metadata.ContentLength;
                    if (metadata.ContentType != null)
                    {
                        req.SetRequestHeader(HttpHeaders.ContentType, metadata.ContentType);
                    }

                    if (metadata.ETag != null)
                    {
                        req.SetRequestHeader(HttpHeaders.ContentMd5, metadata.ETag);
                    }

                    req.timeout = this.TimeOut;
                    this.request = req;
                    yield return req.Send();

                    this.Status = OssTaskStatus.Callback;
                    // Success needs both no transport error and status 200; any other code falls
                    // to the else branch.
                    if (!req.isError && req.responseCode == 200)
                    {
                        bool checkOk = true;
                        // The check only runs if the server sends Content-MD5; the local MD5 of
                        // the body is Base64-encoded to match the header format.
                        if (req.GetResponseHeaders().ContainsKey(HttpHeaders.ContentMd5))
                        {
                            string receivedContentMd5 = req.GetResponseHeader(HttpHeaders.ContentMd5);
                            var md5Op = System.Security.Cryptography.MD5.Create();

                            byte[] hashValue = md5Op.ComputeHash(req.downloadHandler.data);
                            string actualContentMd5 = Convert.ToBase64String(hashValue);

                            if (receivedContentMd5 != null && !receivedContentMd5.Equals(actualContentMd5))
                            {
                                // A mismatch leaves err as Other and bytes null, so the caller
                                // gets no data.
                                checkOk = false;
                            }
                        }

                        if (checkOk)
                        {
                            // On success the real size replaces the placeholder 0, and transferred
                            // is set equal to total, so the last progress report shows completion.
                            progress.TotalBytes = (long)request.downloadedBytes;
                            progress.TransferredBytes = progress.TotalBytes;
                            bytes = req.downloadHandler.data;
                            err = OssAssistErrorCode.OK;
                        }
                    }
                    else
                    {
                        // An aborted request surfaces here as an error and is reported as
                        // Initiative instead of being classified by HTTP status.
                        if (this.IsAborted)
                        {
                            err = OssAssistErrorCode.Initiative;
                        }
                        else
                        {
                            if (req.responseCode == 403)
                            {
                                err = OssAssistErrorCode.PermissionDenied;
                            }
                            else if (req.responseCode == 404)
                            {
                                err = OssAssistErrorCode.ResNotFound;
                            }
                            else
                            {
                                err = OssAssistErrorCode.Other;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs even when an exception escapes the try: OnGetObject is called first, then
                // Status becomes Done, the handler is deregistered and onTaskEnd runs.
                if (this.OnGetObject != null)
                {
                    this.OnGetObject(this.Key, err, bytes);
                }

                this.request = null;
                this.Status = OssTaskStatus.Done;
                ossAssistant.DeregisterProgressHandler(this);

                if (onTaskEnd != null)
                {
                    onTaskEnd(this);
                }
            }
        }

        private Uri MakeSignedUriToGetObject(IOssInternalTool ossAssistant, string bucket, string key, ObjectMetadata metadata)
        {
            string contentMd5 = metadata.ETag;
            string contentType = metadata.ContentType;
            // The signature covers the method, content type and MD5, and it expires five minutes
            // after signing.
            var getPresignedUriRequest = new GeneratePresignedUriRequest(bucket, key, SignHttpMethod.Get)
            {
                Expiration = DateTime.Now.AddMinutes(5),
                ContentType = contentType,
                ContentMd5 = contentMd5,
                ResponseHeaders =
                {
                    ContentType = contentType
                }
            };

            // Keys containing .png or .jpg anywhere in the string, e.g. "a.png.bak", get the
            // image-processing parameter below added to the signed URL, so the returned bytes can
            // differ from the stored object.
            if (key.Contains(".png") || key.Contains(".jpg"))
            {
                getPresignedUriRequest.Process = "image/resize,p_70/quality,Q_70/format,jpg";
            }

            Uri uri = ossAssistant.GeneratePresignedUri(getPresignedUriRequest);
            return uri;
        }

        protected void UpdateProgress()
        {
            // Live bytes are only read while the request is running and unfinished; after that,
            // progress holds whatever the coroutine last set.
            if (this.request != null && !this.request.isDone && this.Status == OssTaskStatus.Running)
            {
                progress.TransferredBytes = (long)this.request.downloadedBytes;
            }
        }

        public override void MergeTask(OssTask task)
        {
            // Removing before adding means that merging the same task twice leaves its callbacks
            // attached only once.
            OssDownloadTask t = task as OssDownloadTask;
            if (t != null && t != this)
            {
                this.OnGetObject -= t.OnGetObject;
                this.OnGetObject += t.OnGetObject;
                this.ProgressHandler -= t.ProgressHandler;
                this.ProgressHandler += t.ProgressHandler;
            }
        }

        /// <summary>
        /// base.Abort sets IsAborted first, so the coroutine classifies the cancelled request as
        /// Initiative.
        /// </summary>
        public override void Abort()
        {
            // 原则, 在执行中不能强行打断, 要么让http请求结束, 要么让能让http请求结束的操作结束
            // 故而这里改变状态, 让coroutine中发现状态
            base.Abort();
            // 在开始Callback阶段时置空了
            if (this.Status == OssTaskStatus.Running && this.request != null && !this.request.isDone)
            {
                // 发送一个http取消命令, 报错会在coroutine中捕获
                request.Abort();
            }
            else if (this.Status == OssTaskStatus.Init)
            {
                // A task still in Init reports the abort directly, with null bytes.
                if (this.OnGetObject != null)
                {
                    this.OnGetObject(this.Key, OssAssistErrorCode.Initiative, null);
                }
            }
            // do nothing when done
        }

        public override string ToString()
        {
            return string.Format("OssDownloadTask, key:{0}", Key);
        }
    }
}
