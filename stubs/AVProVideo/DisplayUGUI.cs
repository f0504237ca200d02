// Stands in for AVPro Video's DisplayUGUI (RenderHeads): a UI graphic that shows the current picture of its MediaPlayer.
using UnityEngine;
using UnityEngine.UI;

namespace RenderHeads.Media.AVProVideo
{
	public class DisplayUGUI : MaskableGraphic
	{
		public MediaPlayer _mediaPlayer;

		public override Texture mainTexture
		{
			get
			{
				Texture t = _mediaPlayer != null && _mediaPlayer.TextureProducer != null ? _mediaPlayer.TextureProducer.GetTexture() : null;
				return t != null ? t : Texture2D.whiteTexture;
			}
		}

		/// <summary>Sizes the graphic to the video's picture once the video is open.</summary>
		public override void SetNativeSize()
		{
			if (_mediaPlayer == null || _mediaPlayer.Info == null || _mediaPlayer.Info.GetVideoWidth() <= 0)
				return;
			rectTransform.anchorMax = rectTransform.anchorMin;
			rectTransform.sizeDelta = new Vector2(_mediaPlayer.Info.GetVideoWidth(), _mediaPlayer.Info.GetVideoHeight());
		}
	}
}
