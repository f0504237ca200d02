/*
 * CaptureScreen makes a temporary object carrying this component so that a coroutine can run. The
 * coroutine waits until the frame has rendered and copies the whole screen into an RGB24 texture.
 * It then hands the texture and rect to the callback and destroys the temporary object.
 */
using System;
using System.Collections;
using UnityEngine;

namespace PrilaTia.Story
{
	class ScreenCaptureProxy : MonoBehaviour
	{
		public static void CaptureScreen (Action<Texture2D, Rect> callback)
		{
			var capturerObj = new GameObject ("ScreenCapturer");
			var capturer = capturerObj.AddComponent<ScreenCaptureProxy> ();
			capturer.StartCoroutine (capturer.StartCaptureScreenshot (callback));
		}

		IEnumerator StartCaptureScreenshot (Action<Texture2D, Rect> callback)
		{
			//等待所有Renderer完成渲染
			yield return new WaitForEndOfFrame ();
			//截屏到Texture2D上
			var screenRect = new Rect (0, 0, Screen.width, Screen.height);
			var texture2D = new Texture2D ((int)(screenRect.width + 0.5F), (int)(screenRect.height + 0.5F), TextureFormat.RGB24, false);
			texture2D.ReadPixels (screenRect, 0, 0);
			texture2D.Apply ();
			//回调
			if (callback != null) {
				callback (texture2D, screenRect);
			}
			// Only the helper object is destroyed; the texture is left to the callback.
			DestroyImmediate (gameObject);
		}
	}
}
