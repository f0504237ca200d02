/*
 * Passes each rendered frame through unchanged, then copies it at `size` resolution into a new
 * Texture2D and hands that texture to every registered callback. It keeps running every frame
 * while the component exists.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ScreenShot : MonoBehaviour
{
	public Dictionary<string, Action<Texture2D>> _delegateList;
	public Vector2 size;

	void mBlit(RenderTexture source, RenderTexture destination, Material mat = null, int pass = -1)
	{
		if (mat == null)
		{
			// DiscardContents tells the driver the destination's old contents are not needed
			// before it is overwritten.
			destination.DiscardContents();
			Graphics.Blit(source, destination);
		}
		else
		{
			destination.DiscardContents();
			Graphics.Blit(source, destination, mat, pass);
		}
	}

	void OnRenderImage(RenderTexture source, RenderTexture destination)
	{

        Graphics.Blit(source, destination);
        var temp = RenderTexture.GetTemporary((int)size.x, (int)size.y);
        mBlit(source, temp);

        // ReadPixels reads from the active render texture, so the temporary one is made active and
        // the previous target restored afterward.
        var previousActive = RenderTexture.active;
        RenderTexture.active = temp;
        Texture2D t = new Texture2D(temp.width, temp.height, TextureFormat.ARGB32, false);
		t.ReadPixels(new Rect(0, 0, temp.width, temp.height), 0, 0);
		t.Apply();
	    RenderTexture.active = previousActive;
        foreach (var callback in _delegateList.Values)
		{
			callback(t);
		}
        RenderTexture.ReleaseTemporary(temp);
	}
}
