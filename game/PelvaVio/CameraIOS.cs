/*
 * Gives iOS the same public surface as CameraAndroid, so callers can use either class the same
 * way. GetInstance lazily creates one persistent GameObject named "CameraIOS", Init stores the
 * picture and video callbacks, and setting Uid creates a per-user folder under persistentDataPath.
 * Results come back through OnTakePhoto and OnTakeVideo, which add an extension and pass the name
 * on.
 */
namespace PelvaVio
{
    using LightFace;
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using UnityEngine;
    using UnityEngine.Events;

    public class CameraIOS : MonoBehaviour
    {
        private UnityAction<string> OnGetPictureFromAndroid;
        private UnityAction<string> OnGetVideoFromAndroid;
        private static CameraIOS instance;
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
        /// Creates the holder GameObject once and keeps it across scene loads; later calls return
        /// the same component.
        /// </summary>
        public static CameraIOS GetInstance()
        {
            if (instance == null)
            {
                GameObject holder = new GameObject("CameraIOS");
                DontDestroyOnLoad(holder);
                instance = holder.AddComponent<CameraIOS>();
            }
            return instance;
        }

        /// <summary>
        /// Name is the bucket prefix, the Uid, an underscore and unpadded date and time fields, so
        /// set Uid before capturing.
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
        /// The callback parameter names say Android, but here they receive iOS results.
        /// </summary>
        public void Init(UnityAction<string> _OnGetPictureFromAndroid, UnityAction<string> _OnGetVideoFromAndroid)
        {
            OnGetPictureFromAndroid = _OnGetPictureFromAndroid;
            OnGetVideoFromAndroid = _OnGetVideoFromAndroid;
            Debug.Log("CameraIOS Init()!!!!!!!!!!!!!!!!!!!!!!!!");
        }

        public void NotifyAlbum(string path)
        {
        }

        /// <summary>
        /// Creates persistentDataPath/mUid when missing, so files for that Uid have a folder ready.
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
            string str = GetPictureName();
            try
            {
            }
            catch (Exception exception)
            {
                Debug.Log(exception.ToString());
            }
        }

        public void GetVideo(bool bCapture)
        {
            string str = GetVideoName();
            try
            {
            }
            catch (Exception exception)
            {
                Debug.Log(exception.ToString());
            }
        }

        public void SaveFileToPhone(string imagePath)
        {
        }

        /// <summary>
        /// Appends ".png", not ".jpg" as on Android, before the callback.
        /// </summary>
        private void OnTakePhoto(string filename)
        {
            filename = filename + ".png";
            Debug.Log("OnTakePhoto filename = " + filename);
            if (OnGetPictureFromAndroid != null)
            {
                OnGetPictureFromAndroid(filename);
            }
        }

        /// <summary>
        /// Unlike the Android version there is no status prefix to check: ".mp4" is always appended
        /// and the callback fires whenever it is set.
        /// </summary>
        private void OnTakeVideo(string filename)
        {
            char ch = filename[0];
            filename += ".mp4";
            Debug.Log("OnTakeVideo Successfull!! filename = " + filename);
            if (OnGetVideoFromAndroid != null)
            {
                OnGetVideoFromAndroid(filename);
            }
        }

        private void printtotext(string str)
        {
            Debug.Log(str);
        }
    }
}
