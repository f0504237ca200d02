using UnityEngine;
namespace RenderHeads.Media.AVProVideo
{
	/// <summary>
	/// Both methods run every frame. Fetch the frame in Update, and copy it into a texture in
	/// Render.
	/// </summary>
	public interface IMediaPlayer
	{
		/// <summary>
		/// Called every frame from the MediaPlayer.Update functionµ
		/// Use this to update your Media Player - for example grab the frame and issue GL.IssuePluginEvent
		/// </summary>
		void Update();
		
		/// <summary>
		/// Called every frame from the MediaPlayer.Render function
		/// Use this to blit the media player frame to a texture
		/// </summary>
		void Render();
	}
}
