/*
 * Base class for bucket tasks, holding the endpoint, bucket, timeout, Status and abort flag that
 * the download, upload and list tasks share. Status starts at Init, and subclasses move it through
 * Running, Callback and Done inside their coroutines. The default Run and CoExecute only report
 * completion, Run at once and CoExecute after one frame. Abort only sets IsAborted, and overrides
 * call it before they act on Status.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Aliyun.OSS;
using Aliyun.OSS.Common.Communication;
using UnityEngine;

namespace Aliyun.OSS.Helper
{
    public abstract class OssTask
    {
        protected OssTask(Uri endPoint, string bucket, int timeOut)
        {
            this.EndPoint = endPoint;
            this.Bucket = bucket;
            this.TimeOut = timeOut;
            this.Status = OssTaskStatus.Init;
            this.IsAborted = false;
        }

        public string Bucket { get; protected set; }

        public Uri EndPoint { get; protected set; }

        /// <summary>
        /// A plain settable value here; subclasses override it to compute live progress.
        /// </summary>
        public virtual StreamTransferProgressArgs Progress { get; protected set; }

        public OssTaskStatus Status { get; protected set; }

        public bool IsAborted { get; protected set; }

        public virtual string ID
        {
            get
            {
                return "default_task";
            }
        }

        public virtual void OnTaskBegin()
        {
            this.Status = OssTaskStatus.Running;
        }

        public virtual void OnTaskEnd()
        {
            this.Status = OssTaskStatus.Done;
        }

        internal virtual HttpMethod HttpMethod
        {
            get { return HttpMethod.Get; }
        }

        public virtual bool IsDone { get; protected set; }

        public int TimeOut { get; protected set; }

        public virtual void Run(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            if (onTaskEnd != null)
            {
                onTaskEnd(this);
            }
        }

        protected virtual IEnumerator CoExecute(IOssInternalTool ossAssistant, OnTaskEnd onTaskEnd)
        {
            yield return new WaitForEndOfFrame();
            if (onTaskEnd != null)
            {
                onTaskEnd(this);
            }
        }

        /// <summary>
        /// Does nothing by default; subclasses fold another task's callbacks into this one.
        /// </summary>
        public virtual void MergeTask(OssTask task)
        {
        }

        public virtual void Abort()
        {
            this.IsAborted = true;
        }

        public override string ToString()
        {
            return "OssTask";
        }
    }
}
