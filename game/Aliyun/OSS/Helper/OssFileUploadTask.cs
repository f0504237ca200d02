/*
 * Uploads one local file to a bucket as a Unity coroutine. The file is read through WWW, its MD5
 * is computed, a PUT URL is signed for five minutes, and the bytes are sent with UnityWebRequest.
 * The outcome goes to OnPutObject as the key and an error code, from a finally block that also
 * sets Status to Done, deregisters the progress handler and calls the end-of-task callback.
 * Status, the request field and IsAborted work with Abort and the Progress getter the same way as
 * in the download task. MakeObjectMetadata and MakePutObjectRequest build a PutObjectRequest for
 * the same file apart from the coroutine path.
 */
using System;
using System.Collections;
using System.IO;
using Aliyun.OSS;
using Aliyun.OSS.Common.Communication;
using Aliyun.OSS.Util;
using UnityEngine;
using UnityEngine.Networking;

namespace Aliyun.OSS.Helper
{
    public class OssFileUploadTask : OssTask
    {
        /// <summary>
        /// TotalBytes is set to the file length before sending, and TransferredBytes is refreshed
        /// from the live request while it runs.
        /// </summary>
        private StreamTransferProgressArgs progress; // 过程
        private UnityWebRequest request;

        public OssFileUploadTask(Uri endPoint, string bucket, string key, string filePath, bool useMd5, EventHandler<StreamTransferProgressArgs> progressHandler, OnPutObject onPutObject, int timeOut)
            : base(endPoint, bucket, timeOut)
        {
            this.Key = key;
            this.FilePath = filePath;
            this.UseMd5 = useMd5;
            this.ProgressHandler = progressHandler;
            this.OnPutObject = onPutObject;
            this.progress = new StreamTransferProgressArgs(0, 0, 0);
        }

        public string Key { get; protected set; }

        public string FilePath { get; protected set; }

        public bool UseMd5 { get; protected set; }

        public OnPutObject OnPutObject { get; protected set; }

        public EventHandler<StreamTransferProgressArgs> ProgressHandler { get; protected set; }

        public override StreamTransferProgressArgs Progress
        {
            get
            {
                UpdateProgress();
                return progress;
            }
        }

        public override string ID
        {
            get
            {
                // The same key gives the same ID, e.g. "up_avatar/1.jpg".
                return "up_" + this.Key;
            }
        }

        /// <summary>
        /// Length comes from stream.Length; with useMd5, OssUtils computes the Content-MD5 over
        /// that many bytes.
        /// </summary>
        public ObjectMetadata MakeObjectMetadata(string contentType, Stream stream, bool useMd5)
        {
            ObjectMetadata metadata = new ObjectMetadata()
            {
                ContentType = contentType,
                ContentLength = stream.Length,
                ContentMd5 = useMd5 ? OssUtils.ComputeContentMd5(stream, stream.Length) : null,
            };

            return metadata;
        }

        public PutObjectRequest MakePutObjectRequest()
        {
            // The whole file is read into memory, and the MemoryStream is handed to the request
            // without being disposed here.
            var fs = new MemoryStream(File.ReadAllBytes(FilePath));
            {
                string contentType = HttpUtils.GetContentType(Key, FilePath);
                ObjectMetadata metadata = MakeObjectMetadata(contentType, fs, UseMd5);
                PutObjectRequest request = new PutObjectRequest(this.Bucket, Key, fs, metadata);
                // Progress for this request object goes through its own StreamTransferProgress
                // event instead of through RegisterProgressHandler.
                request.StreamTransferProgress = ProgressHandler;

                return request;
            }
        }

        internal override HttpMethod HttpMethod
        {
            get { return HttpMethod.Put; }
        }

        public override void Run(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            try
            {
                ossAssistant.CoRunTask(CoExecute(ossAssistant, onTaskEnd));
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
            }
        }

        protected override IEnumerator CoExecute(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            this.request = null;
            this.Status = OssTaskStatus.Running;
            // 避免因为任务过多,卡住界面
            yield return new WaitForEndOfFrame();

            // 之后注册上传进度处理器, 根据项目需求要决定是否在中途停止(离线停止)此上传任务
            ossAssistant.RegisterProgressHandler(this, this.ProgressHandler);

            OssAssistErrorCode err = OssAssistErrorCode.Other;
            try
            {
                using (WWW readWWW = new WWW("file:///" + this.FilePath))
                {
                    Debug.LogFormat("Loading file {0}", FilePath);
                    yield return readWWW;
                    // A read error leaves the coroutine via yield break, and the finally block
                    // still runs, reporting Other.
                    if (!string.IsNullOrEmpty(readWWW.error))
                    {
                        yield break;
                    }

                    string contentType = HttpUtils.GetContentType(Key, FilePath);

                    // The digest is always computed. It is signed and sent as the Content-MD5
                    // header only when UseMd5 is set.
                    var md5 = System.Security.Cryptography.MD5.Create();
                    byte[] hashValue = md5.ComputeHash(readWWW.bytes);
                    string md5Value = Convert.ToBase64String(hashValue);

                    // Signing and the request below both use the UseMd5 test, so the signed
                    // Content-MD5 and the header that is sent stay in step.
                    Uri signedUri = this.MakeSignedUriToPutObject(
                        ossAssistant,
                        this.Bucket,
                        Key,
                        contentType,
                        UseMd5 ? md5Value : null
                        );
                    // Set before sending, so progress reports during the upload have a total.
                    progress.TotalBytes = readWWW.bytes.LongLength;
                    using (UnityWebRequest req = UnityWebRequest.Put(signedUri.AbsoluteUri, readWWW.bytes))
                    {
                        req.SetRequestHeader(HttpHeaders.ContentType, contentType);
                        if (UseMd5)
                        {
                            req.SetRequestHeader(HttpHeaders.ContentMd5, md5Value);
                        }

                        Debug.LogFormat("Start upload {0}", Key);
                        req.timeout = this.TimeOut;
                        this.request = req;
                        yield return req.Send();

                        this.Status = OssTaskStatus.Callback;
                        // Only status 200 without a transport error counts as success; unlike in
                        // the download task, 404 is not singled out and falls to Other.
                        if (!req.isError && req.responseCode == 200)
                        {
                            // Reads the field, which at this point is the same object as req.
                            progress.TransferredBytes = (long)this.request.uploadedBytes;
                            err = OssAssistErrorCode.OK;
                        }
                        else
                        {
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
                                else
                                {
                                    err = OssAssistErrorCode.Other;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit, including the yield break after a read error and any
                // exception; OnPutObject is called before Status becomes Done.
                if (this.OnPutObject != null)
                {
                    this.OnPutObject(this.Key, err);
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

        private Uri MakeSignedUriToPutObject(IOssInternalTool ossAssistant, string bucket, string key, string contentType, string md5Value = null)
        {
            // Expiration is five minutes from signing, so the upload must start before then.
            var putPresignedUriRequest = new GeneratePresignedUriRequest(bucket, key, SignHttpMethod.Put)
            {
                Expiration = DateTime.Now.AddMinutes(5),
                ContentType = contentType,
            };

            // Content-MD5 is only added to the signature when a digest is given, and an empty
            // string counts as none.
            if (!string.IsNullOrEmpty(md5Value))
                putPresignedUriRequest.ContentMd5 = md5Value;
            
            Uri uri = ossAssistant.GeneratePresignedUri(putPresignedUriRequest);
            return uri;
        }

        protected void UpdateProgress()
        {
            // Live bytes are only read while the task is Running and the request is unfinished.
            if (this.request != null && !this.request.isDone && this.Status == OssTaskStatus.Running)
            {
                progress.TransferredBytes = (long)request.uploadedBytes;
            }
        }

        public override void MergeTask(OssTask task)
        {
            OssFileUploadTask t = task as OssFileUploadTask;
            if (t != null && t != this)
            {
                // Remove-then-add keeps a task that is merged twice from having its callbacks
                // attached twice.
                this.OnPutObject -= t.OnPutObject;
                this.OnPutObject += t.OnPutObject;
                this.ProgressHandler -= t.ProgressHandler;
                this.ProgressHandler += t.ProgressHandler;
            }
        }

        public override void Abort()
        {
            // 原则, 在执行中不能强行打断, 要么让http请求结束, 要么让能让http请求结束的操作结束
            // 故而这里改变状态, 让coroutine中发现状态
            base.Abort();
            // 在开始Callback阶段时置空了
            if (this.Status == OssTaskStatus.Running && this.request != null && !this.request.isDone)
            {
                // 发送一个http取消命令, 报错会在coroutine中捕获
                this.request.Abort();
            }
            else if (this.Status == OssTaskStatus.Init)
            {
                // A task still in Init reports Initiative directly.
                if (this.OnPutObject != null)
                {
                    this.OnPutObject(this.Key, OssAssistErrorCode.Initiative);
                }
            }
            // do nothing when done
        }

        public override string ToString()
        {
            return string.Format("OssFileUploadTask, key:{0}, filepath:{1}", Key, FilePath);
        }
    }
}
