using System;

namespace PrilaTia.Story
{
	/// <summary>
	/// 剧情资源加载完成回调参数类
	/// </summary>
	public class StoryResourceLoadedEventArgs : EventArgs
	{
		/// <summary>
		/// 是否所有剧情资源下载成功
		/// </summary>
		/// <value><c>true</c> if this instance is successed; otherwise, <c>false</c>.</value>
		public bool IsSuccessed { get; private set; }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="PrilaTia.Story.StoryResourceLoadedEventArgs"/> class.
		/// </summary>
		/// <param name="isSuccessed">如果设置为<c>true</c>则表示剧情资源已经成功下载</param>
		public StoryResourceLoadedEventArgs(bool isSuccessed) {
			// Set only by the constructor; true means all story resources loaded.
			IsSuccessed = isSuccessed;
		}
	}
}
