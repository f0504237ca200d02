/*
 * Exposes the game's cloud storage and image-check calls through one lazily created instance. It
 * picks a bucket for each key, starts downloads, uploads and deletions through OssAssistManager,
 * and runs image checks through GreenTestManager. Init or InitOverseas must be called first to
 * pass the credentials and endpoint to both managers, and also to CommonUseSDK unless the C# path
 * is chosen. Downloads write the received bytes under a local directory and skip the network when
 * the file exists and overwriting is not requested. Uploads go either through PlatformSDK or
 * through OssAssistManager, depending on the method and its flag.
 */
using System;
using System.IO;
using UnityEngine;
using Aliyun.OSS.Helper;

using Aliyun.greensdk;
using Aliyun.OSS;
using Aliyun.Green.Service;

// 对标Servers.lua 阿里云交互部分
namespace PelvaVio
{
    public class LuaAliyun
    {
        private static LuaAliyun luaAliyun;
        OssAssistManager ossMgr;
        GreenTestManager greenMgr;

        /// <summary>
        /// Default bucket names; SetBucket replaces both.
        /// </summary>
        public string BucketName_NoCheck = "rgtest";
        public string BucketName_Check = "rgtest-check";

        public LuaAliyun()
        {
            ossMgr = OssAssistManager.GetInstance();
            greenMgr = GreenTestManager.GetInstance();
        }
        public static LuaAliyun GetInstance()
        {
            if (luaAliyun == null)
            {
                luaAliyun = new LuaAliyun();
            }
            return luaAliyun;
        }

        public void SetBucket(string strNoCheck, string strCheck)
        {
            BucketName_NoCheck = strNoCheck;
            BucketName_Check = strCheck;
        }

        public string GetBucket(string keyName)
        {
            string strBucket = BucketName_NoCheck;
            // Substring test on the whole key: "rgtest-check/a.png" picks the check bucket, and
            // "rgtest/a.png" picks the other one.
            if (keyName.Contains(BucketName_Check))
            {
                strBucket = BucketName_Check;
            }
            return strBucket;
        }

        public void InitOverseas(string accessKeyId, string accessKeySecret, string endPoint, int maxRunningTaskCount, bool useCSharp = false)
        {
            // Only the useCSharp = false path also initializes CommonUseSDK; the OSS and
            // image-check managers are initialized either way.
            if (!useCSharp)
                CommonUseSDK.InitAliYunByData(accessKeyId, accessKeySecret, endPoint, string.Empty);

            ossMgr.Init(accessKeyId, accessKeySecret, endPoint, maxRunningTaskCount, 0);
            greenMgr.Init(accessKeyId, accessKeySecret);
        }

        public void Init(string accessKeyId, string accessKeySecret, string endPoint, int maxRunningTaskCount)
        {
            CommonUseSDK.InitAliYunByData(accessKeyId, accessKeySecret, endPoint, string.Empty);
            ossMgr.Init(accessKeyId, accessKeySecret, endPoint, maxRunningTaskCount, 0);
            greenMgr.Init(accessKeyId, accessKeySecret);
        }

        // 直接下载文件
        // keyName 相对阿里云文件根目录的相对路径

        // DownloadCallback callback(keyName,errorCode) -> (keyName,errorCode == 0 时为成功)
        public string DownOverrideFile(string keyName, string desPath, EventHandler<StreamTransferProgressArgs> progressHandler = null, DownloadCallback callback = null)
        {
            string Bucket = GetBucket(keyName);
            return _downloadFile(Bucket, keyName, desPath, true, progressHandler, callback);
        }
        // DownloadCallback callback(keyName,errorCode) -> (keyName,errorCode == 0 时为成功)
        public string DownloadFile(string keyName, string desPath, EventHandler<StreamTransferProgressArgs> progressHandler = null, DownloadCallback callback = null)
        {
            string Bucket = GetBucket(keyName);
            return _downloadFile(Bucket, keyName, desPath, false, progressHandler, callback);
        }

        string _downloadFile(string Bucket, string keyName, string desPath, bool isOverride = false, EventHandler<StreamTransferProgressArgs> progressHandler = null, DownloadCallback callback = null)
        {
            PlatformSDK.GetInstance().LogPhone("开始下载 keyName = " + keyName);
            try
            {
                // keyName keeps its folders, so desPath "/data/cache" with key "img/a.png" gives
                // "/data/cache/img/a.png", and createdir makes "/data/cache/img".
                string filePath = Path.Combine(desPath, keyName);
                createdir(Path.GetDirectoryName(filePath));

                // An existing file counts as downloaded: the callback gets 0 at once, no request
                // is made, and an empty string is returned.
                if (!isOverride && File.Exists(filePath))
                {
                    if (callback != null)
                        callback(keyName, 0);
                }
                else
                {
                    // Returns what StartGetObject returns instead of the empty string.
                    return ossMgr.StartGetObject(Bucket, 
                        keyName, (key, errorcode, stream) =>
                        {
                            // A null byte array means failure; the error code is passed on as an
                            // int, and nothing is logged when no callback is given.
                            if (stream == null)
                            {
                                if (callback != null)
                                {
                                    PlatformSDK.GetInstance().LogPhone("下载失败 errorcode = " + errorcode);
                                    callback(keyName, (int)errorcode);
                                }
                            }
                            else
                            {
                                // FileMode.Create truncates any existing file, so a forced
                                // download replaces it.
                                using (var fs = File.Open(filePath, FileMode.Create))
                                {
                                    fs.Write(stream, 0, stream.Length);
                                }
                                if (callback != null)
                                {
                                    PlatformSDK.GetInstance().LogPhone("下载成功 keyName = " + keyName);
                                    callback(keyName, 0);
                                }
                            }
                        }, progressHandler);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Exceptions in the synchronous part, such as a failed directory creation, are
                // logged, and the method returns an empty string without calling the callback.
                Debug.Log(ex.ToString());
            }
            return string.Empty;
        }

        public string UploadFileOverseas(string keyName, string fullName, bool useMd5 = true, EventHandler<StreamTransferProgressArgs> progressHandler = null, OnPutObject onPutObject = null, bool useCSharp = false)
        {
            string Bucket = GetBucket(keyName);
            // With useCSharp false, the upload is handed to PlatformSDK and no task ID comes back;
            // the callback is kept in a single PlatformSDK property, so each call replaces the
            // previous one.
            if (!useCSharp)
            {
                PlatformSDK.GetInstance().Callback_UploadFile = onPutObject;
                PlatformSDK.GetInstance().UpLoadFileBucket(Bucket, keyName, fullName);
                return string.Empty;
            }
            else
                return ossMgr.StartPutObject(Bucket, keyName, fullName, useMd5, progressHandler, onPutObject);
        }

        public string UploadFile(string keyName, string fullName, bool useMd5 = true, EventHandler<StreamTransferProgressArgs> progressHandler = null, OnPutObject onPutObject = null)
        {
            string Bucket = GetBucket(keyName);

            // Always takes the PlatformSDK path, so the return value is always empty.
            PlatformSDK.GetInstance().Callback_UploadFile = onPutObject;
            PlatformSDK.GetInstance().UpLoadFileBucket(Bucket, keyName, fullName);

            return string.Empty;

        }

        public void DeleteFile(string keyName, OnDeleteObject callback)
        {
            ossMgr.StartDeleteObject(GetBucket(keyName), keyName, callback);

        }

        public void DeleteFileList(string Bucket, System.Collections.Generic.IList<string> keys, OnDeleteObjects callback)
        {
            // Unlike DeleteFile, the bucket is given by the caller instead of being chosen from a
            // key.
            ossMgr.StartDeleteObjects(Bucket, keys, callback);

        }

        public void AbortTask(string taskid)
        {
            ossMgr.AbortTask(taskid);
        }

        public void AbortAllTasks()
        {   
            ossMgr.AbortAllTasks();       
        }

        // 验证object类型的接口
        public string UploadPicToTest(string ImageUrl)
        {
            return greenMgr.UploadToTest(ImageUrl);
        }
        // 验证object类型的接口(异步调用)
        public void UploadPicToTestByTask(string ImageUrl, OnPronTaskObj Callback)
        {
            greenMgr.UploadToTestByTask(ImageUrl, Callback);
        }

        // 目标文件夹创建,
        // destPath参数
        //1. Linux_Windows结尾，为windwos当专业用户处理,Lin_Win
        //2. windows\\mm\\lin包括
        //3. linux/mm/linx 包含/
        void createdir(string destPath)
        {
            if (Directory.Exists(destPath))
                return;

            // The separator is a backslash if the path contains one, otherwise a slash.
            char cSpit = destPath.LastIndexOf('\\') >= 0 ? '\\' : '/';
            string[] destPaths = destPath.Split(cSpit);
            if (destPaths.Length > 1)
            {
                // Each prefix is rebuilt and created in turn: "/data/a/b" splits into "", "data",
                // "a" and "b", giving "/data", "/data/a" and "/data/a/b"; a path with no separator
                // creates nothing.
                string path = destPaths[0];
                for (int i = 1; i < destPaths.Length; ++i)
                {
                    path = path + cSpit + destPaths[i];
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);
                }
            }
        }
    }
}
