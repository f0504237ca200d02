/*
 * A Unity component that sends image URLs to the content scan service, either for an immediate
 * answer or as async tasks polled until they finish. GetInstance creates one persistent instance
 * on a new GameObject. Init must run first: it builds the profile, client, client info and task
 * list, and Update does nothing until it has run. UploadToTestByTask queues a PronTask under the
 * returned task id. Every five seconds Update queries each queued task, then fires its callback
 * and drops it once the code is not 280.
 */
using Aliyun.Green.Common;
using Aliyun.Green.Model;
using Aliyun.Green.Service;
using Aliyun.Green.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Aliyun.greensdk
{
    public class GreenTestManager : MonoBehaviour
    {
        private static GreenTestManager instance;
        /// <summary>
        /// Created lazily; DontDestroyOnLoad keeps the GameObject across scene loads, so later
        /// calls return the same component.
        /// </summary>
        public static GreenTestManager GetInstance()
        {
            if (instance == null)
            {
                GameObject obj = new GameObject("OssAssistManager");
                instance = obj.AddComponent<GreenTestManager>();
                DontDestroyOnLoad(obj);
            }
            return instance;
        }
        private Aliyun.Green.Core.DefaultProfile profile;
        private Aliyun.Green.Service.AliYunClient client;
        private Aliyun.Green.Model.ClientInfo clientInfo;
        private List<PronTask> taskTab;
        private float lastUpdateTime;
        private bool inited = false;

        /// <summary>
        /// The region is fixed to cn-shanghai, which makes AliYunClient set that domain on every
        /// request. Calling Init again replaces the task list, dropping any queued tasks.
        /// </summary>
        public void Init(string accessKeyId, string accessKeySecret)
        {
            profile = new Aliyun.Green.Core.DefaultProfile("cn-shanghai", accessKeyId, accessKeySecret);
            client = new AliYunClient(profile);
            clientInfo = new ClientInfo();
            taskTab = new List<PronTask>();
            lastUpdateTime = Time.realtimeSinceStartup;
            inited = true;
        }

        /// <summary>
        /// Scans one image under four scenes and returns the raw response text. If anything throws,
        /// the error is logged and an empty string is returned.
        /// </summary>
        public string UploadToTest(string ImageUrl)
        {
            try
            {
                Task task1 = new ImageTask(ImageUrl);
                // A fresh GUID gives each submitted item its own dataId.
                task1.dataId = Guid.NewGuid().ToString();
                BizData bizData = new BizData("Image", new string[] { "porn", "qrcode", "ad", "terrorism" }, new Task[] { task1 });
                string action = "/green/image/scan";
                Aliyun.Green.Core.Request test = new Aliyun.Green.Core.Request(bizData, action);
                test.addQueryParameter("clientInfo", JSON.stringify<ClientInfo>(clientInfo));
                string ret = client.getResponse(test);
                return ret;
            }
            catch (Exception e)
            {
                Debug.Log(e.ToString());
            }
            return string.Empty;
        }

        /// <summary>
        /// Queues an async scan. On code 200 the first returned taskId is stored for polling. Any
        /// other code passes the raw response to the callback at once. If an exception is thrown it
        /// is logged and the callback receives an empty string.
        /// </summary>
        public void UploadToTestByTask(string ImageUrl, OnPronTaskObj callback)
        {
            // answered keeps the callback to at most one call: if it has already run and something
            // then throws, the catch does not call it again.
            bool answered = false;
            try
            {
                Task task1 = new ImageTask(ImageUrl);
                task1.dataId = Guid.NewGuid().ToString();
                BizData bizData = new BizData("Image", new string[] { "porn", "qrcode", "ad", "terrorism" }, new Task[] { task1 });
                string action = "/green/image/asyncscan";
                Aliyun.Green.Core.Request test = new Aliyun.Green.Core.Request(bizData, action);
                test.addQueryParameter("clientInfo", JSON.stringify<ClientInfo>(clientInfo));
                string ret = client.getResponse(test);
                result result = JSON.parse<result>(ret);
                if (result.code == 200)
                {
                    // Only the first data entry is read, because exactly one task was sent.
                    PronTask newTask = new PronTask(ImageUrl, result.data[0].taskId, callback);
                    AddTaskIdToList(newTask);
                    answered = true;
                }
                else
                {
                    answered = true;
                    callback(ImageUrl, ret);
                }
            }
            catch (Exception e)
            {
                Debug.Log(e.ToString());
                if (!answered)
                {
                    callback(ImageUrl, string.Empty);
                }
            }
        }

        /// <summary>
        /// Polls one task through the results action using getResponse1. Code 280 leaves the task
        /// queued for the next pass. Any other code delivers the raw response and removes the task.
        /// If the request, the parse or the callback throws, the error is only logged and the task
        /// stays queued, so it is retried on the next pass.
        /// </summary>
        private void tryTask(PronTask key)
        {
            try
            {
                string action = "/green/image/results";
                // The body is an array holding just this task's id.
                string[] body = { key.taskId };
                Aliyun.Green.Core.Request test = new Aliyun.Green.Core.Request(body, action);
                test.addQueryParameter("clientInfo", JSON.stringify<ClientInfo>(clientInfo));
                string ret = client.getResponse1(test);
                result result = JSON.parse<result>(ret);
                if (result.code == 280)
                {
                    // 正在审核 
                }
                else
                {
                    key.DoCallback(ret);
                    taskTab.Remove(key);
                }
            }
            catch (Exception e)
            {
                Debug.Log(e.ToString());
            }
        }

        // Update is called once per frame
        public void Update()
        {
            if (!inited)
            {
                return;
            }
            // realtimeSinceStartup ignores Time.timeScale, so polling keeps its five-second pace
            // even when the game's time scale is 0.
            if (Time.realtimeSinceStartup - lastUpdateTime >= 5f)
            {
                if (taskTab != null && taskTab.Count > 0)
                {

                    // Iterates backwards because tryTask may remove the current entry; a forward
                    // loop would then skip the entry after it.
                    for (int i = taskTab.Count - 1; i >= 0; i--)
                    {
                        tryTask(taskTab[i]);
                    }
                }
                // The timer resets after the pass, so a pass that takes 2 seconds puts the next
                // one about 7 seconds after this one began.
                lastUpdateTime = Time.realtimeSinceStartup;
            }
        }

        /// <summary>
        /// A linear scan skips any task whose id is already queued, so on a duplicate id the first
        /// callback is kept.
        /// </summary>
        private void AddTaskIdToList(PronTask task)
        {
            foreach (PronTask item in taskTab)
            {
                if (item.taskId.Equals(task.taskId))
                {
                    return;
                }
            }
            taskTab.Add(task);
        }

    }
}
