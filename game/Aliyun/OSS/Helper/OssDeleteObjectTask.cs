/*
 * Deletes a single object from an OSS bucket as a Unity coroutine task. Run hands CoExecute to the
 * assistant's coroutine runner. CoExecute signs a DELETE URL through the assistant and sends it
 * with UnityWebRequest. In its finally block it reports the key and an error code to
 * OnDeleteObject, then signals onTaskEnd. Status moves from Running to Callback to Done, and Abort
 * reads it together with the live request to choose between cancelling the request and reporting
 * an Initiative error.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Aliyun.OSS.Common.Internal;
using Aliyun.OSS.Common.Communication;
using Aliyun.OSS.Model;
using Aliyun.OSS.Util;

using UnityEngine;
using UnityEngine.Networking;

namespace Aliyun.OSS.Helper
{
	public class OssDeleteObjectTask: OssTask
    {
        // 属性变量
        public string Key { get; protected set; }

        public OnDeleteObject OnDeleteObject { get; protected set; }

        // 工具变量
        private UnityWebRequest request;

        // 构建初始任务
		public OssDeleteObjectTask(Uri endPoint, string bucket, string key, OnDeleteObject onDeleteObject, int timeOut):
            base(endPoint, bucket, timeOut)
        {
            this.Key = key;
            this.OnDeleteObject = onDeleteObject;
        }

        public override string ID 
        { 
            // Depends only on the key, so two delete tasks for "img/a.png" both return
            // "del_img/a.png".
            get { return "del_" + Key; } 
        }

        internal override HttpMethod HttpMethod
        {
            get
            {
                return HttpMethod.Delete;
            }
        }

        // 开始运行
        public override void Run(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            try
            {
                // Calling CoExecute only creates the iterator; the delete itself runs later, as
                // the assistant advances it.
                ossAssistant.CoRunTask(this.CoExecute(ossAssistant, onTaskEnd));
            }
            catch (Exception ex)
            {
                Debug.Log(ex.Message);
            }
        }

        // 删除任务
        protected override IEnumerator CoExecute(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            this.request = null;
            this.Status = OssTaskStatus.Running;

            // 等待请求，避免报Request called before ProcessObjectResult has been called
            yield return new WaitForEndOfFrame();

            OssAssistErrorCode err = OssAssistErrorCode.Other;
            try
            {
                var presignedUriRequest = new GeneratePresignedUriRequest(this.Bucket, this.Key, SignHttpMethod.Delete);
                // The signed URL is valid for five minutes from the local clock at the time of
                // signing.
                presignedUriRequest.Expiration = DateTime.Now.AddMinutes(5);

                Uri signedUri = ossAssistant.GeneratePresignedUri(presignedUriRequest);

                using (UnityWebRequest req = UnityWebRequest.Delete(signedUri.AbsoluteUri))
                {
                    req.timeout = TimeOut;
                    // Kept in the field so Abort can cancel the transfer while the coroutine is
                    // suspended on Send.
                    this.request = req;
                    yield return req.Send();

                    this.Status = OssTaskStatus.Callback;

                    // Success rests on isError alone; responseCode is not checked here, unlike the
                    // batch delete task.
                    if (!req.isError)
                    {
                        err = OssAssistErrorCode.OK;
                    }
                }
            }
            finally
            {
                // Reached after a finished send, or after an exception from signing or sending, so
                // the callback gets OK or Other before the task is marked Done and onTaskEnd runs.
                if (this.OnDeleteObject != null)
                {
                    this.OnDeleteObject(this.Key, err);
                }

                this.request = null;
                this.Status = OssTaskStatus.Done;

                if (onTaskEnd != null)
                {
                    onTaskEnd(this);
                }
            }
        }

        public override void MergeTask(OssTask task)
        {
            OssDeleteObjectTask t = task as OssDeleteObjectTask;
            // Subtracting first means a handler already merged from t is not added a second time;
            // a null handler on t leaves the list unchanged.
            if (t != null && t != this)
            {
                //去掉之前的相同操作，避免重复回调。
                this.OnDeleteObject -= t.OnDeleteObject;
                //给该任务增加回调操作。
                this.OnDeleteObject += t.OnDeleteObject;
            }
        }

        // 中断
        public override void Abort()
        {
            base.Abort();

            // Only a request still in flight is cancelled; a task still waiting has no request, so
            // its callback is told directly with Initiative. In the Callback and Done states
            // neither branch acts.
            if (this.Status == OssTaskStatus.Running && this.request != null && !this.request.isDone)
            {
                this.request.Abort();
            }
            else if (this.Status == OssTaskStatus.WaitForRun && this.OnDeleteObject != null)
            {
                this.OnDeleteObject(this.Key, OssAssistErrorCode.Initiative);
            }
        }

        // 本对象的字符串表示
        public override string ToString()
        {
            return string.Format("OssDeleteObjectTask, key:{0}", this.Key);
        }
    }
}
