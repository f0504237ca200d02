using UnityEngine;
namespace RenderHeads.Media.AVProVideo
{
	/// <summary>
	/// Provides the output of a video source that outputs via yet-another-custom-method!
	/// </summary>
	public interface IMediaProducer
	{
		/// <summary>
		/// Return the texture that is the video frame output from the video player
		/// </summary>
		/// <returns></returns>
		Texture GetTexture();

		/// <summary>
		/// Return the number of times the texture has been updated
		/// </summary>
		/// <returns></returns>
		int GetTextureFrameCount();

		/// <summary>
		/// Return true if the texture requires vertically flipping
		/// </summary>
		/// <returns></returns>
		bool RequiresVerticalFlip();
	}
}
