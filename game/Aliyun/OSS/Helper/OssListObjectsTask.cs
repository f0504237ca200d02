/*
 * Lists objects in a bucket as a Unity coroutine. It signs a GET URL on the bucket with prefix,
 * delimiter, marker and max-keys query parameters, fetches it with UnityWebRequest, and parses the
 * reply through ListObjectsResponseHandler. The parsed ObjectListing, or null on failure, goes to
 * OnListObjects from a finally block that then sets Status to Done and calls the end-of-task
 * callback. Unlike the transfer tasks, it registers no progress handler. Abort cancels a request
 * in flight, or reports null directly if the task is still in Init.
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
    public class OssListObjectsTask : OssTask
    {
        private UnityWebRequest request;

        public OssListObjectsTask(
            Uri endPoint, string bucket, string prefix, bool recursive, 
            OnListObjects onListObjects, string marker, int maxListCount, int timeOut)
            : base(endPoint, bucket, timeOut)
        {
            Prefix = prefix;

            Recursive = recursive;

            OnListObjects = onListObjects;

            Marker = marker;

            MaxListCount = maxListCount;
        }

        public string Prefix { get; protected set; }

        public bool Recursive { get; protected set; }

        public string Marker { get; protected set; }

        public int MaxListCount { get; protected set; }

        public override string ID
        {
            get
            {
                // The ID is the time at each read, so reading it twice at different moments gives
                // different values.
                return "ls_" + Time.realtimeSinceStartup;
            }
        }

        public OnListObjects OnListObjects { get; protected set; }

        internal override HttpMethod HttpMethod
        {
            get { return HttpMethod.Get; }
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
            request = null;
            Status = OssTaskStatus.Running;
            // 避免因为任务过多,卡住界面
            yield return new WaitForEndOfFrame();

            OssAssistErrorCode err = OssAssistErrorCode.Other;
            // Stays null unless the request succeeds and parsing returns, so OnListObjects gets
            // null on any failure or exception.
            ObjectListing listing = null;
            try
            {
                Uri signedUri = this.MakeSignedUriToListObjects(ossAssistant, Bucket, Prefix, Recursive,
                    Marker, MaxListCount);
                using (UnityWebRequest req = UnityWebRequest.Get(signedUri.AbsoluteUri))
                {
                    req.timeout = TimeOut;
                    request = req;
                    yield return req.Send();

                    Status = OssTaskStatus.Callback;
                    // Only isError is checked here; responseCode is not tested before parsing.
                    if (!req.isError)
                    {
                        listing = ListObjectsResponseHandler.Instance.Handle(req);
                        err = OssAssistErrorCode.OK;
                    }
                }

            }
            finally
            {
                if (this.OnListObjects != null)
                {
                    this.OnListObjects(listing);
                }

                this.request = null;
                Status = OssTaskStatus.Done;

                if (onTaskEnd != null)
                {
                    onTaskEnd(this);
                }
            }
        }


        private Uri MakeSignedUriToListObjects(IOssInternalTool ossAssistant, string bucket, string prefix, bool recursive,
            string marker, int maxListCount)
        {
            // No key is given, so the signed URL addresses the bucket itself, which is the target
            // of a listing request.
            var getPresignedUriRequest = new GeneratePresignedUriRequest(bucket, SignHttpMethod.Get);
            // 禁缓存
            getPresignedUriRequest.ResponseHeaders.CacheControl = "No-Cache";

            // An empty prefix is left out of the query instead of being sent blank; the marker
            // below is handled the same way.
            if (prefix != null && prefix.Length > 0)
            {
                getPresignedUriRequest.AddQueryParam("prefix", prefix);
            }
            // A non-recursive listing groups keys at the next '/' after the prefix: with prefix
            // "a/", "a/x.png" is returned, but "a/b/y.png" is rolled into the common prefix
            // "a/b/".
            if (!recursive)
            {
                getPresignedUriRequest.AddQueryParam("delimiter", "/");
            }
            // The marker continues a listing after the given key, for paging through results in
            // pages of MaxListCount.
            if (marker != null && marker.Length > 0)
            {
                getPresignedUriRequest.AddQueryParam("marker", marker);
            }

            // max-keys
            getPresignedUriRequest.AddQueryParam("max-keys", maxListCount.ToString());


            Uri uri = ossAssistant.GeneratePresignedUri(getPresignedUriRequest);
            return uri;
        }

        public override void MergeTask(OssTask task)
        {
            OssListObjectsTask t = task as OssListObjectsTask;
            if (t != null && t != this)
            {
                // Only the listing callback is merged, and removing before adding avoids attaching
                // it twice.
                OnListObjects -= t.OnListObjects;
                OnListObjects += t.OnListObjects;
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
                request.Abort();
            }
            else if (this.Status == OssTaskStatus.Init)
            {
                if (this.OnListObjects != null)
                {
                    // An unstarted task reports an abort as a null listing, the same value a
                    // failed request produces.
                    this.OnListObjects(null);
                }
            }
            // do nothing when done
        }

        public override string ToString()
        {
            return string.Format("OssListObjectsTask, prefix:{0}, marker:{1}, maxcount:{2}", Prefix, Marker, MaxListCount);
        }
    }
}
