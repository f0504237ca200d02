/*
 * Wraps a parsed JsonStory together with a settable Lifespan that starts at zero.
 */
namespace PrilaTia.Story
{
	class CachedJsonStory
	{
		public JsonStory JStory { get; private set; }
		public float Lifespan { get; set; }

		public CachedJsonStory(JsonStory jStory)
		{
			this.JStory = jStory;
			this.Lifespan = 0.0f;
		}
	}
}
