/*
 * Keeps a per-user image folder and a cache subfolder under Application.persistentDataPath, both
 * created when Uid is set, so Uid must be set before the other methods build paths. Uploads go
 * through LuaAliyun from the user folder and are then copied into the cache. GetWebImage serves a
 * cached file through WWWQueue with a file URL, or otherwise asks LuaAliyun to download it into
 * the cache folder.
 */
using UnityEngine;
using System;
using System.IO;
using WebMsg;
using Aliyun.OSS.Common;
using Aliyun.OSS;
using Aliyun.OSS.Common.Communication;


namespace PelvaVio
{
    public class WebImageCache : MonoBehaviour
    {
        private string uid;
        private string cachePath = null;
        private string userDicPath = null;

        public string Uid
        {
            set
            {
                this.uid = value;
                CheckLocalFolder();
            }
            get
            {
                return this.uid;
            }
        }

        //缩放界面时的长宽
        private float mMiniSize;
        //屏幕截图矩形 
        private Rect mSreenRect;

        public void Init(float miniSize)
        {
            mMiniSize = miniSize;
        }


        /// <summary>
        /// 判断文件夹是否存在
        /// </summary>
        void CheckLocalFolder()
        {
            userDicPath = Application.persistentDataPath + "/" + uid;
            if (!System.IO.Directory.Exists(userDicPath))
            {
                System.IO.Directory.CreateDirectory(userDicPath);
            }

            cachePath = Application.persistentDataPath + "/" + uid + "/cache";
            if (!System.IO.Directory.Exists(cachePath))
            {
                System.IO.Directory.CreateDirectory(cachePath);
            }
        }

        //上传头像文件
        public void UploadFile(string fileName)
        {
            // The upload reads from the user folder, and the file is then copied into the cache so
            // later GetWebImage calls find it locally.
            LuaAliyun.GetInstance().UploadFile(fileName, userDicPath + "/" + fileName, true, null, null);

            SaveFileToCache(fileName);
        }

        //保存文件到 缓存
        public void SaveFileToCache(string fileName)
        {
            //将收获到的图片保存在本地
            try
            {
                // File.Copy overwrites any copy already cached under the same name.
                System.IO.File.Copy(userDicPath + "/" + fileName, cachePath + "/" + fileName, true);
            }
            catch (Exception e)
            {
                Debug.Log(e.ToString());
            }
        }

        //获取web图片
        public void GetWebImage(string filename, Action<string, Texture2D> _callBack, DownloadCallback downloadCallback)
        {
            // A local hit loads through WWWQueue with _callBack; a miss only starts a download
            // into the cache folder and reports through downloadCallback, leaving _callBack
            // unused.
            if (FileExists(filename))
            {
                LoadWebImage(filename, _callBack);
            }
            else
            {
                LuaAliyun.GetInstance().DownloadFile(filename, cachePath + "/", null, downloadCallback);
                
            }
        }

        //使用WWW队列加载
        public void LoadWebImage(string filename, Action<string, Texture2D> _callBack)
        {
            // The filename doubles as the WWWQueue cache key, so repeated loads of one file share
            // one texture until it is unloaded.
            string url = "file:///" + cachePath + "/" + filename;
            WWWQueue.GetInstance().Load(filename, url, _callBack, false);
        }

        public bool FileExists(string filename)
        {
            return File.Exists(cachePath + "/" + filename);
        }

    }
}
