/*
 * Manages per-user screenshot and picture files under the application's persistent data folder,
 * and passes web image requests on to a WebImageCache. A single component on a GameObject that
 * survives scene loads is reached through GetInstance. Init must run before the Uid setter or any
 * capture, because it creates the cache and stores the base path they use. Setting Uid creates the
 * user's subfolder and passes the id on. A coroutine reads each capture at the end of a frame,
 * writes it as a full-size and a reduced PNG, and then reports it through a callback; other calls
 * later rename, export or delete old files.
 */
namespace PelvaVio {

    using System;
    using System.IO;
    using UnityEngine;

    public class AssistManager : MonoBehaviour
    {
	/// <summary>
	/// Lazily created singleton; GetInstance fills it once and returns the same component after
	/// that.
	/// </summary>
	private  static AssistManager instance;

	private  WebImageCache webImageCache;

	private  string presistentDataPath;

	private  string uid;

	/// <summary>
	/// Target height in pixels of reduced screenshots, rounded from the value given to Init.
	/// </summary>
	private  int mMiniSize;

	/// <summary>
	/// Region the next capture coroutine reads from the screen; each capture call overwrites it.
	/// </summary>
	private  Rect mSreenRect;

	public  AssistManager()
	{
		return;
	}

	public  static AssistManager GetInstance()
	{
		if (instance == null)
		{
		    // The object is kept across scene loads, so the singleton and its running coroutines
		    // outlive scene changes.
		    GameObject dummyObject = new GameObject("AssistManager");
		    UnityEngine.Object.DontDestroyOnLoad(dummyObject);
		    instance = dummyObject.AddComponent<AssistManager>();
		}
		return instance;
	}

	public  string GetPath()
	{
		// Ends with a separator so file names can be appended directly, as FileExists does.
		return Application.persistentDataPath + "/" + this.uid + "/";
	}

	public  void Init(float miniSize)
	{
		// Adding 0.5 before the cast rounds positive sizes to the nearest integer, so 99.6 becomes
		// 100.
		this.mMiniSize = (int)(miniSize + 0.5f);
		this.presistentDataPath = Application.persistentDataPath;
		this.webImageCache = new WebImageCache();
		return;
	}

	private  void CheckLocalFolder()
	{
		string pathPictures = presistentDataPath + "/" + uid;
		if (!Directory.Exists(pathPictures))
		{
		    Directory.CreateDirectory(pathPictures);
		}
		return;
	}

	public  string CaptureScreenshot(Action<string, string, string> callback)
	{
		return this.CaptureScreenshotByRect(0, 0, Screen.width, Screen.height, callback);
	}

	/// <summary>
	/// Returns the base name at once. The files do not exist until the coroutine runs at the end of
	/// the current frame, and only then does callback receive the base name and both full paths.
	/// </summary>
	public  string CaptureScreenshotByRect(float x, float y, float w, float h, Action<string, string, string> callback)
	{
		this.mSreenRect = new Rect(x, y, w, h);
		string screenShotName = string.Empty;
		string bigScreenShotName = string.Empty;
		string miniScreenShotName = string.Empty;
		this.GenNameOfScreenshot(out screenShotName, out bigScreenShotName, out miniScreenShotName);
		base.StartCoroutine(this.StartCaptureScreenshot(bigScreenShotName, miniScreenShotName, new Action(() => {
			if (callback != null)
			{
			    callback(screenShotName, bigScreenShotName, miniScreenShotName);
			}
			return;
		})));
		return screenShotName;
	}

	public  void ClearCache()
	{
		WWWQueue.GetInstance().ClearCache();
		return;
	}

	public  void ClearPath()
	{
		DateTime current;
		string path;
		FileInfo file;
		FileInfo[] files;
		int i;
		// Without a uid there is no user folder to scan, so nothing is deleted.
		if (string.IsNullOrEmpty(this.uid))
		{
		    return;
		}
		string pathPictures = Application.persistentDataPath + "/" + this.uid + "/";
		DirectoryInfo di = new DirectoryInfo(pathPictures);
		files = di.GetFiles();
		for (i = 0; i < files.Length; i++)
		{
			file = files[i];
			current = DateTime.Now.ToLocalTime();
			path = string.Concat(new object[] { file.Directory, "/", file.Name });
			// Files from an earlier year or month are removed. Within the same month, a file is
			// removed when today's day number exceeds its creation day by more than 3, so one made
			// on the 10th is deleted on the 14th but kept on the 13th.
			if (file.CreationTime.Year < current.Year || file.CreationTime.Month < current.Month)
			{
			    File.Delete(path);
			}
			else if (current.Day - file.CreationTime.Day > 3)
			{
			    File.Delete(path);
			}
		}
		return;
	}

	public  bool FileExists(string filename)
	{
		string path;
		path = this.GetPath() + filename;
		return File.Exists(path);
	}

	private  void GenMiniScrrenshot(Texture2D _orgTexture, string _savePath)
	{
		int i;
		float wRatio;
		int height;
		int width;
		Color color;
		byte[] fileData;
		height = this.mMiniSize;
		// Width keeps the source aspect ratio at the fixed height: a 1920x1080 source with
		// mMiniSize 128 gives 128 * 1.777... + 0.5 = 228.05, so 228.
		width = (int)((float) height * ((float) _orgTexture.width / (float) _orgTexture.height) + 0.5f);
		wRatio = (float) _orgTexture.width / (float) width;
		float hRatio = (float) _orgTexture.height / (float) height;
		int maxWidth = _orgTexture.width - 1;
		int maxHeight = _orgTexture.height - 1;
		Texture2D texture2D = new Texture2D(width, height, TextureFormat.RGB24, false);
		for (int j = 0; j < width; ) {
			i = 0;
			while (i < height) {
				// Nearest-neighbour sampling from pixel centres: with wRatio about 8.42, column 0
				// maps to 0.5 * 8.42 - 0.5 = 3.71, truncated to source column 3; the clamps keep
				// results inside the source.
				int x = (int)(((float) j + 0.5f) * wRatio - 0.5f);
				int y = (int)(((float) i + 0.5f) * hRatio - 0.5f);
				x = Mathf.Clamp(x, 0, maxWidth);
				y = Mathf.Clamp(y, 0, maxHeight);
				color = _orgTexture.GetPixel(x, y);
				texture2D.SetPixel(j, i, color);
				i = i + 1;
			}
			j = j + 1;
		}
		fileData = texture2D.EncodeToPNG();
		File.WriteAllBytes(_savePath, fileData);
		fileData = null;
		// The source texture is destroyed here, so the caller must not use it after this call.
		UnityEngine.Object.Destroy(_orgTexture);
		UnityEngine.Object.Destroy(texture2D);
		return;
	}

	public  void GetPicture(string filename, Action<string, Texture2D> _callBack)
	{
		// A name of four characters or fewer, or one whose fourth-from-last character is not a
		// dot, is treated as having no extension and gets .png appended.
		if (filename.Length <= 4 || filename[filename.Length - 4] != '.')
		{
		    filename = filename + ".png";
		}
		// Loaded through WWWQueue as a file URL under the user's folder, with the filename as the
		// key.
		string url = "file:///" + Application.persistentDataPath + "/" + this.uid + "/" + filename;
		WWWQueue.GetInstance().Load(filename, url, _callBack, false);
		return;
	}

	public  void GetWebImage(string fileName, Action<string, Texture2D> _callBack, DownloadCallback downloadCallback)
	{
		this.webImageCache.GetWebImage(fileName, _callBack, downloadCallback);
		return;
	}

	private  void GenNameOfScreenshot(out string screenshot_name, out string big_name, out string mini_name)
	{
		DateTime current = DateTime.Now;
		// The uid is followed by the date and time fields, joined without separators or zero
		// padding.
		screenshot_name = string.Format("{0}_{1}{2}{3}{4}{5}{6}", new object[] { this.uid, current.Year, current.Month, current.Day, current.Hour, current.Minute, current.Second });
		big_name = presistentDataPath + "/" + uid + "/" + screenshot_name + "_big.png";
		mini_name = presistentDataPath + "/" + uid + "/" + screenshot_name + "_mini.png";
		return;
	}

	public  void LoadWebImage(string fileName, Action<string, Texture2D> _callBack)
	{
		this.webImageCache.LoadWebImage(fileName, _callBack);
		return;
	}

	public  void RenameScreenShot(string name)
	{
		try
		{
			name = presistentDataPath + "/" + uid + "/" + name;
			// Turns name_big.png into name.png; any exception, such as a missing source file, is
			// swallowed by the empty catch.
			File.Move(name + "_big.png", name + ".png");
		}
		catch (Exception)
		{
		}
		return;
	}

	public  void SaveFileToCache(string fileName)
	{
		this.webImageCache.SaveFileToCache(fileName);
		return;
	}

	public  void SaveFileToPhone(string screenShotName)
	{
		string mSaveScreenshotPath;
		string mScreenShotPath;
		// On Android the full-size image is copied into the directory from PlatformSDK and the
		// album is asked to index it; on iOS the path is handed to CameraIOS; other platforms do
		// nothing.
		if (Application.platform == RuntimePlatform.Android)
		{
		    mSaveScreenshotPath = PlatformSDK.GetInstance().MakePhotoDir() + "/" + screenShotName + "_big.png";
		    mScreenShotPath = presistentDataPath + "/" + uid + "/" + screenShotName + "_big.png";
		    try
		    {
		        File.Copy(mScreenShotPath, mSaveScreenshotPath);
		        CameraAndroid.GetInstance().NotifyAlbum(mSaveScreenshotPath);
		    }
		    catch (Exception ex)
		    {
		        Debug.Log(ex.ToString());
		    }
		}
		else if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		    string pic_path = presistentDataPath + "/" + uid + "/" + screenShotName + "_big.png";
		    CameraIOS.GetInstance().SaveFileToPhone(pic_path);
		}
		return;
	}

	private  System.Collections.IEnumerator StartCaptureScreenshot(string bigScreenShotName, string miniScreenShotName, Action callback)
	{
		// Waiting for the end of the frame lets rendering finish before ReadPixels copies the
		// screen.
		yield return new WaitForEndOfFrame();
		// The texture is screen-sized while ReadPixels writes the capture rectangle at its corner;
		// for a smaller rectangle the rest of the texture is not written but is still encoded.
		Texture2D screenShot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		screenShot.ReadPixels(this.mSreenRect, 0, 0);
		screenShot.Apply();
		byte[] bytes = screenShot.EncodeToPNG();
		File.WriteAllBytes(bigScreenShotName, bytes);
		bytes = null;
		// The reduced copy is built from this same texture, which GenMiniScrrenshot destroys when
		// done.
		this.GenMiniScrrenshot(screenShot, miniScreenShotName);
		if (callback != null)
		{
		    callback();
		}
	}

	public  void UploadFile(string fileName)
	{
		this.webImageCache.UploadFile(fileName);
		return;
	}

	public  string Uid
	{
		get
		{
			return this.uid;
		}
		set
		{
			this.uid = value;
			// Creates the user folder and forwards the id, so webImageCache must already exist
			// from Init.
			this.CheckLocalFolder();
			this.webImageCache.Uid = this.uid;
			return;
		}
	}
    }
}
