// Stand-in for Unity's Post-processing Stack v2: profiles, volumes, the volume manager, the camera layer and Vignette.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Rendering.PostProcessing
{
	public sealed class PostProcessProfile : ScriptableObject
	{
		public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();

		public PostProcessEffectSettings AddSettings(PostProcessEffectSettings effect)
		{
			foreach (var s in settings)
				if (s.GetType() == effect.GetType()) throw new InvalidOperationException("Effect already exists in the stack");
			settings.Add(effect);
			return effect;
		}
	}

	/// <summary>A set of effect overrides; a global one applies to every camera whose layer mask holds its layer.</summary>
	public sealed class PostProcessVolume : MonoBehaviour
	{
		public PostProcessProfile sharedProfile;
		public bool isGlobal;
		[Range(0f, 1f)] public float weight = 1f;
		public float priority;

		PostProcessProfile m_InternalProfile;

		/// <summary>This volume's own profile (a copy of the shared one on first use).</summary>
		public PostProcessProfile profile
		{
			get
			{
				if (m_InternalProfile == null)
				{
					m_InternalProfile = ScriptableObject.CreateInstance<PostProcessProfile>();
					if (sharedProfile != null) m_InternalProfile.settings.AddRange(sharedProfile.settings);
				}
				return m_InternalProfile;
			}
			set { m_InternalProfile = value; }
		}

		internal PostProcessProfile profileRef { get { return m_InternalProfile != null ? m_InternalProfile : sharedProfile; } }

		void OnEnable() { PostProcessManager.instance.Register(this); }
		void OnDisable() { PostProcessManager.instance.Unregister(this); }
	}

	public sealed class PostProcessManager
	{
		static PostProcessManager s_Instance;
		public static PostProcessManager instance { get { return s_Instance ?? (s_Instance = new PostProcessManager()); } }

		readonly List<PostProcessVolume> m_Volumes = new List<PostProcessVolume>();
		readonly Dictionary<Type, PostProcessEffectSettings> m_Blended = new Dictionary<Type, PostProcessEffectSettings>();
		readonly Dictionary<Type, PostProcessEffectSettings> m_Defaults = new Dictionary<Type, PostProcessEffectSettings>();

		internal void Register(PostProcessVolume volume) { if (!m_Volumes.Contains(volume)) m_Volumes.Add(volume); }
		internal void Unregister(PostProcessVolume volume) { m_Volumes.Remove(volume); }

		/// <summary>A global volume on its own game object holding the given effects.</summary>
		public PostProcessVolume QuickVolume(int layer, float priority, params PostProcessEffectSettings[] settings)
		{
			var gameObject = new GameObject { name = "Quick Volume", layer = layer, hideFlags = HideFlags.HideAndDontSave };
			var volume = gameObject.AddComponent<PostProcessVolume>();
			volume.priority = priority;
			volume.isGlobal = true;
			var profile = volume.profile;
			foreach (var s in settings) profile.AddSettings(s);
			return volume;
		}

		/// <summary>The effects for a camera this frame: per effect type, the defaults overlaid by every global volume
		/// in the mask, lowest priority first, each override blended by the volume's weight; only enabled ones.</summary>
		internal List<PostProcessEffectSettings> Blend(int layerMask)
		{
			var volumes = m_Volumes.FindAll(v => v != null && v.isActiveAndEnabled && v.isGlobal && v.weight > 0f && v.profileRef != null && (layerMask & (1 << v.gameObject.layer)) != 0);
			volumes.Sort((a, b) => a.priority.CompareTo(b.priority));
			var order = new List<Type>();
			foreach (var v in volumes)
				foreach (var s in v.profileRef.settings)
					if (s != null && !order.Contains(s.GetType())) order.Add(s.GetType());
			var result = new List<PostProcessEffectSettings>();
			foreach (var type in order)
			{
				PostProcessEffectSettings target, defaults;
				if (!m_Blended.TryGetValue(type, out target))
				{
					m_Blended[type] = target = (PostProcessEffectSettings)ScriptableObject.CreateInstance(type);
					m_Defaults[type] = (PostProcessEffectSettings)ScriptableObject.CreateInstance(type);
				}
				defaults = m_Defaults[type];
				for (int i = 0; i < target.parameters.Count; i++) target.parameters[i].SetValue(defaults.parameters[i]);
				foreach (var v in volumes)
					foreach (var s in v.profileRef.settings)
					{
						if (s == null || s.GetType() != type || !s.active) continue;
						for (int i = 0; i < s.parameters.Count; i++)
							if (s.parameters[i].overrideState) target.parameters[i].Interp(target.parameters[i], s.parameters[i], Mathf.Clamp01(v.weight));
					}
				if (target.enabled.value) result.Add(target);
			}
			return result;
		}
	}

	/// <summary>On a camera: runs the custom effects ([PostProcess] with a renderer) of the blended volumes as image
	/// effects, each reading the previous one's output, the last writing the camera's destination.</summary>
	public sealed class PostProcessLayer : MonoBehaviour
	{
		public LayerMask volumeLayer = ~0;

		readonly PropertySheetFactory m_Sheets = new PropertySheetFactory();
		readonly Dictionary<Type, PostProcessEffectRenderer> m_Renderers = new Dictionary<Type, PostProcessEffectRenderer>();
		static readonly int s_TempA = Shader.PropertyToID("_PostProcessTempA"), s_TempB = Shader.PropertyToID("_PostProcessTempB");

		PostProcessEffectRenderer GetRenderer(Type settingsType)
		{
			PostProcessEffectRenderer r;
			if (m_Renderers.TryGetValue(settingsType, out r)) return r;
			var attr = settingsType.GetCustomAttribute<PostProcessAttribute>();
			if (attr != null && attr.renderer != null) { r = (PostProcessEffectRenderer)Activator.CreateInstance(attr.renderer); r.Init(); }
			return m_Renderers[settingsType] = r;
		}

		void OnRenderImage(RenderTexture src, RenderTexture dst)
		{
			var effects = new List<KeyValuePair<PostProcessEffectSettings, PostProcessEffectRenderer>>();
			foreach (var s in PostProcessManager.instance.Blend(volumeLayer))
			{
				var r = GetRenderer(s.GetType());
				if (r != null) effects.Add(new KeyValuePair<PostProcessEffectSettings, PostProcessEffectRenderer>(s, r));
			}
			effects.Sort((a, b) => ((int)a.Key.GetType().GetCustomAttribute<PostProcessAttribute>().eventType).CompareTo((int)b.Key.GetType().GetCustomAttribute<PostProcessAttribute>().eventType));
			var cmd = new CommandBuffer { name = "PostProcessing" };
			var context = new PostProcessRenderContext { camera = GetComponent<Camera>(), command = cmd, propertySheets = m_Sheets, width = src.width, height = src.height };
			if (effects.Count == 0) cmd.Blit(src, dst);
			else
			{
				cmd.GetTemporaryRT(s_TempA, src.width, src.height);
				cmd.GetTemporaryRT(s_TempB, src.width, src.height);
				RenderTargetIdentifier current = src;
				for (int i = 0; i < effects.Count; i++)
				{
					RenderTargetIdentifier next = i == effects.Count - 1 ? (RenderTargetIdentifier)dst : (i % 2 == 0 ? s_TempA : s_TempB);
					context.source = current;
					context.destination = next;
					effects[i].Value.SetSettings(effects[i].Key);
					effects[i].Value.Render(context);
					current = next;
				}
				cmd.ReleaseTemporaryRT(s_TempA);
				cmd.ReleaseTemporaryRT(s_TempB);
			}
			cmd.Execute(context.camera);
			cmd.Release();
		}

		void OnDestroy()
		{
			foreach (var r in m_Renderers.Values) if (r != null) r.Release();
			m_Renderers.Clear();
		}
	}

	/// <summary>The builtin vignette's settings (it is drawn by the stack's uber pass, which has no stand-in here).</summary>
	[Serializable]
	public sealed class Vignette : PostProcessEffectSettings
	{
		[Range(0f, 1f)] public FloatParameter intensity = new FloatParameter { value = 0f };
	}
}
