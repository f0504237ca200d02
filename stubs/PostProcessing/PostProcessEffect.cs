// Stand-in for Unity's Post-processing Stack v2: effect settings, renderers, render context and property sheets.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Rendering.PostProcessing
{
	/// <summary>The settings of one effect; its ParameterOverride fields are what volumes blend.</summary>
	[Serializable]
	public class PostProcessEffectSettings : ScriptableObject
	{
		public bool active = true;
		public BoolParameter enabled = new BoolParameter { value = false, overrideState = true };

		List<ParameterOverride> m_Parameters;

		/// <summary>The ParameterOverride fields, in declaration order (enabled first).</summary>
		internal List<ParameterOverride> parameters
		{
			get
			{
				if (m_Parameters != null) return m_Parameters;
				m_Parameters = new List<ParameterOverride>();
				var fields = new List<FieldInfo>(GetType().GetFields(BindingFlags.Public | BindingFlags.Instance));
				fields.Sort((a, b) => a.DeclaringType == b.DeclaringType ? a.MetadataToken.CompareTo(b.MetadataToken) : (a.DeclaringType.IsAssignableFrom(b.DeclaringType) ? -1 : 1));
				foreach (var f in fields)
					if (typeof(ParameterOverride).IsAssignableFrom(f.FieldType)) m_Parameters.Add((ParameterOverride)f.GetValue(this));
				return m_Parameters;
			}
		}
	}

	public abstract class PostProcessEffectRenderer
	{
		public virtual void Init() { }
		public virtual void Release() { }
		public abstract void Render(PostProcessRenderContext context);
		internal abstract void SetSettings(PostProcessEffectSettings settings);
	}

	public abstract class PostProcessEffectRenderer<T> : PostProcessEffectRenderer where T : PostProcessEffectSettings
	{
		/// <summary>The blended settings for this frame.</summary>
		public T settings { get; internal set; }
		internal override void SetSettings(PostProcessEffectSettings s) { settings = (T)s; }
	}

	/// <summary>What an effect renderer draws with: the command buffer, where to read and write, and material sheets.</summary>
	public sealed class PostProcessRenderContext
	{
		public Camera camera;
		public CommandBuffer command;
		public RenderTargetIdentifier source;
		public RenderTargetIdentifier destination;
		public PropertySheetFactory propertySheets;
		public int width, height;
	}

	/// <summary>A material with its own property block.</summary>
	public sealed class PropertySheet
	{
		public MaterialPropertyBlock properties { get; private set; }
		internal Material material { get; private set; }
		internal PropertySheet(Material material) { this.material = material; properties = new MaterialPropertyBlock(); }
	}

	/// <summary>One property sheet per shader, made on first use.</summary>
	public sealed class PropertySheetFactory
	{
		readonly Dictionary<Shader, PropertySheet> m_Sheets = new Dictionary<Shader, PropertySheet>();

		public PropertySheet Get(Shader shader)
		{
			if (shader == null) throw new ArgumentException("Invalid shader (null)");
			PropertySheet sheet;
			if (!m_Sheets.TryGetValue(shader, out sheet))
				m_Sheets[shader] = sheet = new PropertySheet(new Material(shader) { name = "PostProcess - " + shader.name, hideFlags = HideFlags.DontSave });
			return sheet;
		}
	}

	public static class RuntimeUtilities
	{
		static Mesh s_FullscreenTriangle;

		/// <summary>One triangle covering the clip-space square.</summary>
		public static Mesh fullscreenTriangle
		{
			get
			{
				if (s_FullscreenTriangle != null) return s_FullscreenTriangle;
				s_FullscreenTriangle = new Mesh { name = "Fullscreen Triangle" };
				s_FullscreenTriangle.SetVertices(new List<Vector3> { new Vector3(-1f, -1f, 0f), new Vector3(-1f, 3f, 0f), new Vector3(3f, -1f, 0f) });
				s_FullscreenTriangle.SetIndices(new[] { 0, 1, 2 }, MeshTopology.Triangles, 0, false);
				return s_FullscreenTriangle;
			}
		}

		/// <summary>Draws the sheet's pass over the destination, with the source bound as _MainTex.</summary>
		public static void BlitFullscreenTriangle(this CommandBuffer cmd, RenderTargetIdentifier source, RenderTargetIdentifier destination, PropertySheet propertySheet, int pass)
		{
			cmd.SetGlobalTexture("_MainTex", source);
			cmd.SetRenderTarget(destination);
			cmd.DrawMesh(fullscreenTriangle, Matrix4x4.identity, propertySheet.material, 0, pass, propertySheet.properties);
		}

		/// <summary>Destroys a volume (made by QuickVolume), and if asked its profile and its game object.</summary>
		public static void DestroyVolume(PostProcessVolume volume, bool destroyProfile, bool destroyGameObject = false)
		{
			if (volume == null) return;
			if (destroyProfile && volume.profileRef != null)
			{
				foreach (var effect in volume.profileRef.settings) Object.Destroy(effect);
				Object.Destroy(volume.profileRef);
			}
			var go = volume.gameObject;
			Object.Destroy(volume);
			if (destroyGameObject) Object.Destroy(go);
		}
	}
}
