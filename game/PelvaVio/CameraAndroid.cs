/*
 * Bridges Unity to an Android activity for taking photos and videos, and hands the resulting file
 * names back through callbacks. GetInstance lazily creates one persistent GameObject hosting the
 * component, Init stores the two callbacks and fetches the current activity into mAJObj, and
 * GetPicture or GetVideo then call Java methods on that activity. The Java calls are given this
 * object's name and the names of OnTakePhoto, OnTakeVideo and printtotext to call back into.
 * Setting Uid creates a per-user folder and also changes the prefix of later file names.
 */
namespace PelvaVio
{
    using LightFace;
    using System;
    using System.IO;
    using UnityEngine;
    using UnityEngine.Events;

    public class CameraAndroid : MonoBehaviour
    {
        /// <summary>
        /// Current Unity activity; stays null if Init was not called or failed, so later calls on
        /// it throw and are logged by their catch blocks.
        /// </summary>
        private AndroidJavaObject mAJObj;
        private UnityAction<string> OnGetPictureFromAndroid;
        private UnityAction<string> OnGetVideoFromAndroid;
        private static CameraAndroid instance;
        private string mUid = string.Empty;

        public string Uid
        {
            get { return mUid; }
            set
            {
                mUid = value;
                CheckLocalFolder();
            }
        }

        /// <summary>
        /// The holder is named "CameraAndroid" and kept across scene loads, and that name is the
        /// one handed to Java for callbacks.
        /// </summary>
        public static CameraAndroid GetInstance()
        {
            if (instance == null)
            {
                GameObject holder = new GameObject("CameraAndroid");
                DontDestroyOnLoad(holder);
                instance = holder.AddComponent<CameraAndroid>();
            }
            return instance;
        }

        /// <summary>
        /// Fields are concatenated without zero padding, so month 1 day 12 and month 11 day 2 both
        /// give "112" and names can collide.
        /// </summary>
        private string GetPictureName()
        {
            DateTime now = DateTime.Now;
            return string.Format("{0}{1}_{2}{3}{4}{5}{6}{7}", new object[] { LuaAliyun.GetInstance().BucketName_Check, mUid, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second });
        }

        private string GetVideoName()
        {
            DateTime now = DateTime.Now;
            return string.Format("{0}{1}_{2}{3}{4}{5}{6}{7}", new object[] { LuaAliyun.GetInstance().BucketName_Check, mUid, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second });
        }

        /// <summary>
        /// Must run before GetPicture or GetVideo, since only this sets mAJObj.
        /// </summary>
        public void Init(UnityAction<string> _OnGetPictureFromAndroid, UnityAction<string> _OnGetVideoFromAndroid)
        {
            OnGetPictureFromAndroid = _OnGetPictureFromAndroid;
            OnGetVideoFromAndroid = _OnGetVideoFromAndroid;
            Debug.Log("CameraAndroid Init()!!!!!!!!!!!!!!!!!!!!!!!!");
            try
            {
                AndroidJavaClass class2 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                mAJObj = class2.GetStatic<AndroidJavaObject>("currentActivity");
            }
            catch (Exception exception)
            {
                Debug.Log(exception.ToString());
            }
        }

        public void NotifyAlbum(string path)
        {
            if (mAJObj != null)
            {
                mAJObj.Call("NotifyAlbum", new object[] { path });
            }
        }

        /// <summary>
        /// Folder is persistentDataPath/mUid; an empty Uid resolves to persistentDataPath itself,
        /// which already exists.
        /// </summary>
        private void CheckLocalFolder()
        {
            string path = Application.persistentDataPath + "/" + mUid;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        public void GetPicture(bool bCapture, int clipsize)
        {
            PlatformSDK.GetInstance().CheckMustPermissions(PermissionsState.PERMISSIONS_REQUEST_CAMERA);
            string str = GetPictureName();
            try
            {
                mAJObj.Call("TakePicture", new object[] { AssistManager.GetInstance().GetPath(), str, bCapture, clipsize, 0x1F4600, "OnTakePhoto", base.gameObject.name, "printtotext" });
            }
            catch (Exception exception)
            {
                Debug.Log(exception.ToString());
            }
        }

        public void GetVideo(bool bCapture)
        {
            string str = GetVideoName();
            PlatformSDK.GetInstance().CheckMustPermissions(PermissionsState.PERMISSIONS_REQUEST_CAMERA);
            try
            {
                mAJObj.Call("TakeVideo", new object[] { AssistManager.GetInstance().GetPath(), str, bCapture, "OnTakeVideo", base.gameObject.name, "printtotext", 1, 0x6400000, 10 });
            }
            catch (Exception exception)
            {
                Debug.Log(exception.ToString());
            }
        }

        /// <summary>
        /// The name arrives without an extension, so ".jpg" is added before the callback.
        /// </summary>
        private void OnTakePhoto(string filename)
        {
            filename = filename + ".jpg";
            Debug.Log("OnTakePhoto filename = " + filename);
            if (OnGetPictureFromAndroid != null)
            {
                OnGetPictureFromAndroid(filename);
            }
        }

        private void OnTakeVideo(string filename)
        {
            // The first character is a status flag: '0' means failure and no callback fires;
            // anything else is stripped, so "1clip" reports "clip". An empty string throws here.
            char ch = filename[0];
            if (ch == '0')
            {
                Debug.Log("OnTakeVideo Failed!! filename = " + filename);
            }
            else
            {
                filename = filename.Substring(1);
                Debug.Log("OnTakeVideo Successfull!! filename = " + filename);
                if (OnGetVideoFromAndroid != null)
                {
                    OnGetVideoFromAndroid(filename);
                }
            }
        }

        private void printtotext(string str)
        {
            Debug.Log(str);
        }
    }
}
