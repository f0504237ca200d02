/*
 * Calls each registered task's progress handler at most once per interval, driven by repeated
 * Update calls. Init must run first; until then, Register, Deregister and Update do nothing.
 * Deregister only flags the entry, and the entry is dropped after the next notification pass, so a
 * finished task gets one more progress report.
 */
using System;
using System.Collections.Generic;

using Aliyun.OSS;
using UnityEngine;

namespace Aliyun.OSS.Helper
{
    internal class TaskProgressTracker
    {
        private bool initialized;
        private float updateInterval;
        private float lastUpdateTime;
        private IList<OssTask> removedTasks;
        private IDictionary<OssTask, HandlerWraper> tasks;

        internal class HandlerWraper
        {
            public HandlerWraper(EventHandler<StreamTransferProgressArgs> handler)
            {
                this.Handler = handler;
                this.Removed = false;
            }

            public EventHandler<StreamTransferProgressArgs> Handler { get; internal set; }
            public bool Removed { get; set; }
        }

        public TaskProgressTracker()
        {
        }

        /// <summary>
        /// Clears all registrations; with lastUpdateTime at 0, the first Update fires once
        /// realtimeSinceStartup reaches the interval, e.g. 0.5 s after startup for an interval of
        /// 0.5.
        /// </summary>
        public void Init(float updateInterval)
        {
            initialized = false;
            tasks = new Dictionary<OssTask, HandlerWraper>();
            removedTasks = new List<OssTask>();
            initialized = true;
            this.updateInterval = updateInterval;
            lastUpdateTime = 0;
        }

        public void Update()
        {
            if (initialized)
            {
                // 间隔取值, 防止每帧调用
                if ((Time.realtimeSinceStartup - lastUpdateTime) >= updateInterval)
                {
                    foreach (var task in tasks.Keys)
                    {
                        // update progress
                        StreamTransferProgressArgs progress = task.Progress;

                        // notify event handlers
                        HandlerWraper handlerWrapper = tasks[task];
                        handlerWrapper.Handler(this, progress);

                        // Record tasks to remove later
                        // 因为在foreach中不能改变集合本身
                        if (handlerWrapper.Removed)
                        {
                            // Collected here because removing from the dictionary while
                            // enumerating it would throw.
                            removedTasks.Add(task);
                        }
                    }

                    foreach (var task in removedTasks)
                    {
                        tasks.Remove(task);
                    }

                    removedTasks.Clear();

                    lastUpdateTime = Time.realtimeSinceStartup;
                }
            }
        }

        public void Register(OssTask task, EventHandler<StreamTransferProgressArgs> progressHandler)
        {
            if (initialized)
            {
                // A null handler is not stored, so tasks without one are never notified.
                if (progressHandler == null)
                {
                    return;
                }
                if (!tasks.ContainsKey(task))
                {
                    tasks.Add(task, new HandlerWraper(progressHandler));
                }
                else
                {
                    // Registering the same task again replaces its handler.
                    tasks[task].Handler = progressHandler;
                }
            }
        }

        public void Deregister(OssTask task)
        {
            if (initialized)
            {
                if (tasks.ContainsKey(task))
                {
                    tasks[task].Removed = true;
                }
            }
        }

    }
}
