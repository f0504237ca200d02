/*
 * Queues OSS upload, download, list and delete requests as tasks and runs them from Unity's frame
 * loop on one GameObject that survives scene loads. Callers get the instance, call Init with
 * credentials and an endpoint, then use the Start methods. Each Start method builds a task and
 * adds it to a waiting list, unless a queued or running task with the same ID absorbs it. Each
 * LateUpdate moves at most one waiting task into the running set while that set is under the
 * limit, and the task's end callback takes it out again. The synchronous methods call the OSS
 * client directly instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

using Aliyun.OSS.Util;
using Aliyun.OSS.Common;
using Aliyun.OSS.Common.Internal;
using Aliyun.OSS.Common.Utils;
using Aliyun.OSS.Common.Model;
using Aliyun.OSS.Common.Authentication;
using Aliyun.OSS.Common.Communication;
using Aliyun.OSS.Model;

using UnityEngine;
using UnityEngine.Networking;

namespace Aliyun.OSS.Helper
{
	/* OssAssistManager用于解决以下问题：
	 * 1.使用MonoBehaviour以支持开启协程(StartCoroutine)
	 */
    public class OssAssistManager: UnityEngine.MonoBehaviour, IOssAssistant, IOssInternalTool
    {
        // 状态变量
        private static OssAssistManager instance;
        /// <summary>
        /// Stays false until Init finishes, so LateUpdate does nothing before Init and while Init
        /// is running.
        /// </summary>
        private bool initialized = false;

        // 属性变量
        private int MaxRunningTaskCount { get; set; }
        private string AccessKeyId { get; set; }
        private string AccessKeySecret { get; set; }
        private string SecurityToken { get; set; }
        private Uri EndPoint { get; set; }
        /// <summary>
        /// Handed to every task the Start methods build; Init's default is 0.
        /// </summary>
        public int ReqTimeOut { get; protected set; }

        // 工具变量
        private OssClient client;

        // 任务
        private List<OssTask> waitingList;
        /// <summary>
        /// Tasks leave this set through their end callback or through AbortTask and AbortAllTasks.
        /// </summary>
        private HashSet<OssTask> runningTasks;

        // 跟踪进度
        private TaskProgressTracker progressTracker;

        // 单例方法
        public static OssAssistManager GetInstance()
        {
            // The first call creates the host GameObject and later calls return the same
            // component. Awake does not assign instance, so a component added any other way is not
            // returned here.
            if (instance == null)
            {
                GameObject go = new GameObject("OssAssistManager");
                instance = go.AddComponent<OssAssistManager>();

                // Don't destroy OssAssistManager when load new scene.
                DontDestroyOnLoad(go);
            }

            return instance;
        }

        // 初始化管理器
        public void Init(string accessKeyId,
            string accessKeySecret,
            string endPoint,
            int maxRunningTaskCount,
            int timeOut=0)
        {
            // The same as the full overload with a null security token.
            Init(accessKeyId, accessKeySecret, null, endPoint, maxRunningTaskCount, timeOut);
        }

        public void Init(string accessKeyId, 
            string accessKeySecret,
            string securityToken,
            string endPoint,
            int maxRunningTaskCount,
            int timeOut=0)
        {
			// The flag is cleared first so LateUpdate serves no tasks while the fields are being
			// replaced.
			this.initialized = false;
			this.AccessKeyId = accessKeyId;
			this.AccessKeySecret = accessKeySecret;
			this.SecurityToken = securityToken;
			// Throws UriFormatException on a malformed endpoint, leaving the manager
			// uninitialised.
			this.EndPoint = new Uri(endPoint);
			this.ReqTimeOut = timeOut;

			// 停止全部动作
			this.StopAllCoroutines();

            this.MaxRunningTaskCount = maxRunningTaskCount;
            // A second Init replaces both collections, so tasks queued or running before it are
            // dropped without Abort being called on them.
            this.waitingList = new List<OssTask>();
            this.runningTasks = new HashSet<OssTask>();

			// Connection timeout is in milliseconds, so 10000 is ten seconds, independent of
			// ReqTimeOut.
			Aliyun.OSS.Common.ClientConfiguration config = new Common.ClientConfiguration
            {
                ConnectionTimeout = 10000,
            };

            // Only the synchronous methods below use this client; the tasks are given the
            // endpoint, not the client.
            this.client = new OssClient(this.EndPoint, this.AccessKeyId, this.AccessKeySecret, this.SecurityToken, config);

			// 初始化服务跟踪
            this.progressTracker = new TaskProgressTracker();
            this.progressTracker.Init(0.5f);

			// Set last so that LateUpdate only sees a fully built client, lists and tracker.
			this.initialized = true;
        }

        // 开始上传文件
        public string StartPutObject(string Bucket, string keyName, string filePath, bool useMd5=true,
            EventHandler<StreamTransferProgressArgs> progressHandler=null, OnPutObject onPutObject=null)
        {
            OssFileUploadTask task = new OssFileUploadTask(
                this.EndPoint,
                Bucket, 
                keyName, 
                filePath, 
                useMd5,
                progressHandler,
                onPutObject,
                this.ReqTimeOut);

            // If a task with the same ID is already queued or running, this returns that task's ID
            // and the new task is merged into it rather than queued.
            return this.AddIntoWaitingList(task);
        }

		// 开始下载文件
		public string StartGetObject(string Bucket, string keyName, OnGetObject onGetObject, EventHandler<StreamTransferProgressArgs> progressHandler=null)
        {
            OssDownloadTask task = new OssDownloadTask(
                this.EndPoint,
                Bucket, 
                keyName, 
                onGetObject,
                progressHandler,
                this.ReqTimeOut);

            return this.AddIntoWaitingList(task);
        }

        // 开始列举文件
        public string StartListObjects(string Bucket, string prefix, bool recursive, OnListObjects onListObjects, string marker, int maxListCount)
        {
            OssListObjectsTask task = new OssListObjectsTask(
                this.EndPoint,
                Bucket, 
                prefix,
                recursive,
                onListObjects,
                marker,
                maxListCount,
                this.ReqTimeOut);

            return this.AddIntoWaitingList(task);
        }

        // 开始批量删除文件
        public string StartDeleteObjects(string Bucket, IList<string> keys, OnDeleteObjects onDeleteObjects=null)
        {
            // An empty or null key list queues nothing and returns a null task ID.
            if (keys == null || keys.Count == 0)
            {
                return null;
            }

            OssDeleteObjectsTask task = new OssDeleteObjectsTask(this.EndPoint, Bucket, keys, false, 
                onDeleteObjects, this.ReqTimeOut);

            return this.AddIntoWaitingList(task);
        }

        // 开始删除文件
        public string StartDeleteObject(string Bucket, string key, OnDeleteObject onDeleteObject=null)
        {
            OssDeleteObjectTask task = new OssDeleteObjectTask(this.EndPoint, Bucket, key, 
                onDeleteObject, this.ReqTimeOut);

            return this.AddIntoWaitingList(task);
        }

        // 中断任务
        public void AbortTask(string taskId)
        {
            // 移除等待列表中的任务
            this.waitingList.RemoveAll(task => 
            {
                // Abort runs on each match before it is removed. An unknown ID changes nothing in
                // either collection.
                if (task.ID.Equals(taskId))
                {
                    task.Abort();
                    return true;
                }
                else
                {
                    return false;
                }
            });

            // 删除运行任务
            this.runningTasks.RemoveWhere(task => 
            {
                // Removing a running task here means its later end callback finds nothing to
                // remove, and HashSet.Remove then just returns false.
                if (task.ID.Equals(taskId))
                {
                    task.Abort();
                    return true;
                }
                else
                {
                    return false;
                }
            });
        }

        // 删除全部任务
        public void AbortAllTasks()
        {
            // 移除等待列表中的任务
            this.waitingList.RemoveAll(task => 
            {
                // Every waiting task is aborted and then removed, which leaves the list empty.
                task.Abort();
                return true;
            });

            // 删除运行任务
            this.runningTasks.RemoveWhere(task => 
            {
                task.Abort();
                return true;
            });
        }

        // 删除OSS上指定key
        public void DeleteObject(string Bucket, string key)
        {
            // Runs on the caller's thread rather than as a queued task, so it returns only once
            // the request ends. Init must have run first, because client is null until then.
            this.client.DeleteObject(Bucket, key);
        }

        // 列举文件
        public ObjectListing ListObjects(string Bucket, string prefix, bool recursive, string marker, int maxListCount)
        {
            // With recursive false, the "/" delimiter groups deeper keys into common prefixes. For
            // example, prefix "a/" with keys "a/x" and "a/b/y" lists "a/x" and the common prefix
            // "a/b/". A null delimiter lists both keys.
            ListObjectsRequest listObjectsRequest = new ListObjectsRequest(Bucket)
            {
                Marker = marker,
                MaxKeys = maxListCount,
                Prefix = prefix,
                Delimiter = recursive ? null : "/",
            };

            // MaxKeys and Marker page the result: pass the previous listing's next marker to
            // continue from where it stopped.
            return client.ListObjects(listObjectsRequest);
        }

        public Uri GeneratePresignedUri(GeneratePresignedUriRequest presignedUriRequest)
        {
            return this.client.GeneratePresignedUri(presignedUriRequest);
        }

        public ObjectMetadata GetObjectMetadata(string Bucket, string key)
        {
            // Synchronous like DeleteObject, and it also needs Init to have run first.
            return this.client.GetObjectMetadata(Bucket, key);
        }

        // 注册观察一个任务的上传、下载进度
        public void RegisterProgressHandler(OssTask task, EventHandler<StreamTransferProgressArgs> progressHandler)
        {
            // The tracker is advanced every LateUpdate, which is where registered handlers can be
            // reported to.
            this.progressTracker.Register(task, progressHandler);
        }

        // 解注册一个任务的上传、下载进度观察
        public void DeregisterProgressHandler(OssTask task)
        {
            this.progressTracker.Deregister(task);
        }

#region Unity Function

        void Awake()
        {
        }

		// Use this for initialization
		void Start () {			
		}

		// Update is called once per frame
		void LateUpdate () {

            // 未初始化前，不提供逻辑服务
            if (!this.initialized)
            {
                return;
            }

            // 检查任务结果，成功则进行下一个任务
            PeekAndRunTasks();

            // 更新运行任务进度
            progressTracker.Update();
		}

#endregion

#region Privates
        // 查看并运行任务
        private void PeekAndRunTasks()
        {
			// At most one task is started per frame, so filling MaxRunningTaskCount slots takes
			// that many frames. A limit of zero or less never starts a task.
			if (this.runningTasks.Count < this.MaxRunningTaskCount && this.waitingList.Count > 0)
            {
                // Tasks start oldest first, because new tasks are appended in AddIntoWaitingList
                // and taken from index 0.
                OssTask task = this.waitingList[0];
                this.waitingList.RemoveAt(0);
                this.RunTask(task);
            }
        }

		private void RunTask(OssTask task)
        {
            // The task has already left the waiting list, so a duplicate that is rejected here is
            // dropped and never runs.
            if (this.runningTasks.Contains(task))
            {
                UnityEngine.Debug.LogFormat("Tried to add a same task twice!! {0}", task.ToString());
                return;
            }

            // The task is added before Run so that an end callback that fires at once can still
            // remove it.
            this.runningTasks.Add(task);

			// The end callback removes the task from the running set, which frees a slot for the
			// next LateUpdate.
			task.Run(this, 
                (t) => 
                {
                    this.runningTasks.Remove(t); 
				});
        }

        // 启动协程
        public void CoRunTask(IEnumerator co)
        {
            // Coroutines run on this persistent object, so scene loads do not stop them; only
            // Init's StopAllCoroutines does.
            this.StartCoroutine(co);
        }

        // 加入任务请求
        private string AddIntoWaitingList(OssTask task)
        {
            // 如果Task已经存在在任务队列中，则不再重复添加。
            foreach (var item in this.waitingList)
            {
                // Waiting tasks are checked before running ones. After MergeTask the new task
                // object is not kept, and the caller only gets back the ID.
                if (item.ID.Equals(task.ID))
                {
                    item.MergeTask(task);
                    return item.ID;
                }
            }

            foreach (var item in this.runningTasks)
            {
                // A task in the Callback or Done state is not merged, so the new one is queued and
                // runs again.
                if (item.ID.Equals(task.ID) && item.Status == OssTaskStatus.Running)
                {
                    item.MergeTask(task);
                    return item.ID;
                }
            }

            this.waitingList.Add(task);

            // A new ID goes to the end of the queue and waits for a free running slot.
            return task.ID;
        }
#endregion
    }
}
