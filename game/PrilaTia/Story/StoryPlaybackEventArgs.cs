using System;

namespace PrilaTia.Story
{
	/// <summary>
	/// 剧情回放参数类
	/// </summary>
	public class StoryPlaybackEventArgs : EventArgs
	{
		/// <summary>
		/// 获取参与回放的剧情
		/// </summary>
		/// <value>The story.</value>
		public MUStory Story { get; private set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="PrilaTia.Story.StoryPlaybackEventArgs"/> class.
		/// </summary>
		/// <param name="story">Story.</param>
		public StoryPlaybackEventArgs (MUStory story)
		{
			// The story is set only here; the property has a private setter.
			Story = story;
		}
	}
}
