// Unity stand-in: UnityEngine.SceneManagement (the active scene and its change event); the host names its scene with CreateScene/SetActiveScene.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
	public partial struct Scene
	{
		internal int m_Handle;
		public string name => SceneManager.NameOf(m_Handle);
		/// <summary>
		/// Every valid handle counts as loaded in this stub; in Unity a valid scene can still
		/// report false, for instance while it is loading.
		/// </summary>
		public bool isLoaded => m_Handle > 0;
		public bool IsValid() => m_Handle > 0;
		public static bool operator ==(Scene a, Scene b) => a.m_Handle == b.m_Handle;
		public static bool operator !=(Scene a, Scene b) => a.m_Handle != b.m_Handle;
		public override bool Equals(object other) => other is Scene s && s.m_Handle == m_Handle;
		public override int GetHashCode() => m_Handle;
	}

	public static partial class SceneManager
	{
		static readonly List<string> names = new List<string> { "Main" };
		static Scene active = new Scene { m_Handle = 1 };

		public static event UnityAction<Scene, Scene> activeSceneChanged;

		internal static string NameOf(int handle) => handle > 0 && handle <= names.Count ? names[handle - 1] : null;
		public static Scene GetActiveScene() => active;
		public static Scene CreateScene(string sceneName)
		{
			names.Add(sceneName);
			return new Scene { m_Handle = names.Count };
		}
		public static bool SetActiveScene(Scene scene)
		{
			if (!scene.IsValid()) return false;
			Scene old = active;
			active = scene;
			if (old != scene) activeSceneChanged?.Invoke(old, scene);
			return true;
		}
	}
}
