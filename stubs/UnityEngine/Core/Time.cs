// Unity stand-in: Time, advanced by the player loop one frame at a time.
namespace UnityEngine
{
	public static partial class Time
	{
		public static float timeScale { get; set; } = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		/// <summary>
		/// Unity smooths this over recent frames; here it simply equals deltaTime.
		/// </summary>
		public static float smoothDeltaTime => deltaTime;
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float timeSinceLevelLoad => time - levelLoadTime;
		public static float realtimeSinceStartup => unscaledTime;
		public static int frameCount { get; private set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float fixedTime => time;
		public static float maximumDeltaTime { get; set; } = 1f / 3f;
		internal static float levelLoadTime;

		internal static void BeginFrame(float dt)
		{
			frameCount++;
			unscaledDeltaTime = dt;
			// Unlike Unity, deltaTime is not capped at maximumDeltaTime here.
			deltaTime = dt * timeScale;
			unscaledTime += dt;
			time += deltaTime;
		}
		internal static void Reset()
		{
			timeScale = 1f; deltaTime = unscaledDeltaTime = time = unscaledTime = levelLoadTime = 0f; frameCount = 0;
		}
	}
}
