// Unity stand-in: Camera (projection math from its transform, command buffers by event, the per-frame render step).
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Rendering;

namespace UnityEngine
{
	public partial class Camera : Behaviour
	{
		public delegate void CameraCallback(Camera cam);
		public static CameraCallback onPreRender, onPostRender;
		/// <summary>The camera rendering now (null outside the render step).</summary>
		public static Camera current { get; private set; }

		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public DepthTextureMode depthTextureMode { get; set; }
		public RenderTexture targetTexture { get; set; }
		public int targetDisplay { get; set; }
		public bool allowMSAA { get; set; } = true;
		public bool allowHDR { get; set; } = true;
		public bool useOcclusionCulling { get; set; } = true;
		public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		float? m_Aspect;
		public float aspect { get { return m_Aspect ?? (pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f); } set { m_Aspect = value; } }

		public int pixelWidth { get { return (int)((targetTexture != null ? targetTexture.width : Screen.width) * rect.width); } }
		public int pixelHeight { get { return (int)((targetTexture != null ? targetTexture.height : Screen.height) * rect.height); } }
		public Rect pixelRect
		{
			get
			{
				float w = targetTexture != null ? targetTexture.width : Screen.width, h = targetTexture != null ? targetTexture.height : Screen.height;
				return new Rect(rect.x * w, rect.y * h, pixelWidth, pixelHeight);
			}
		}

		Matrix4x4? m_Projection, m_WorldToCamera;
		/// <summary>OpenGL convention (camera looks down -z, clip z in -1..1), from fov/aspect/planes unless set.</summary>
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (m_Projection.HasValue) return m_Projection.Value;
				float n = nearClipPlane, f = farClipPlane, a = aspect;
				if (orthographic) return Matrix4x4.Ortho(-orthographicSize * a, orthographicSize * a, -orthographicSize, orthographicSize, n, f);
				float t = 1f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
				var m = Matrix4x4.zero;
				m[0, 0] = t / a; m[1, 1] = t; m[2, 2] = -(f + n) / (f - n); m[2, 3] = -2f * f * n / (f - n); m[3, 2] = -1f;
				return m;
			}
			set { m_Projection = value; }
		}
		/// <summary>World to camera space (right-handed: the camera's forward is -z), from position and rotation unless set.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get { return m_WorldToCamera ?? Matrix4x4.TRS(transform.position, transform.rotation, new Vector3(1f, 1f, -1f)).inverse; }
			set { m_WorldToCamera = value; }
		}
		public Matrix4x4 cameraToWorldMatrix { get { return worldToCameraMatrix.inverse; } }

		/// <summary>x,y in 0..1 over the view; z is the distance in front of the camera (world units).</summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 c = worldToCameraMatrix.MultiplyPoint(position);
			Vector4 clip = projectionMatrix * new Vector4(c.x, c.y, c.z, 1f);
			float w = clip.w != 0f ? clip.w : 1e-7f;
			return new Vector3(clip.x / w * 0.5f + 0.5f, clip.y / w * 0.5f + 0.5f, -c.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
		public Vector3 ViewportToScreenPoint(Vector3 p) { var r = pixelRect; return new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
		public Vector3 ScreenToViewportPoint(Vector3 p)
		{
			var r = pixelRect;
			return new Vector3(r.width != 0f ? (p.x - r.x) / r.width : 0f, r.height != 0f ? (p.y - r.y) / r.height : 0f, p.z);
		}
		/// <summary>The world point at viewport (x,y) and distance z in front of the camera.</summary>
		public Vector3 ViewportToWorldPoint(Vector3 p)
		{
			Matrix4x4 inv = projectionMatrix.inverse;
			Vector3 a = Unproject(inv, p.x * 2f - 1f, p.y * 2f - 1f, -1f), b = Unproject(inv, p.x * 2f - 1f, p.y * 2f - 1f, 1f);
			float t = Math.Abs(b.z - a.z) > 1e-12f ? (-p.z - a.z) / (b.z - a.z) : 0f;
			Vector3 c = new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, -p.z);
			return cameraToWorldMatrix.MultiplyPoint(c);
		}
		static Vector3 Unproject(Matrix4x4 inv, float x, float y, float z)
		{
			Vector4 v = inv * new Vector4(x, y, z, 1f);
			return new Vector3(v.x / v.w, v.y / v.w, v.z / v.w);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
		/// <summary>From the near plane through the viewport point.</summary>
		public Ray ViewportPointToRay(Vector3 p)
		{
			Vector3 a = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane)), b = ViewportToWorldPoint(new Vector3(p.x, p.y, nearClipPlane + 1f));
			return new Ray(a, b - a);
		}
		public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }

		// ---- command buffers ----
		Dictionary<CameraEvent, List<CommandBuffer>> m_Buffers = new Dictionary<CameraEvent, List<CommandBuffer>>();
		/// <summary>A copy has no command buffers, as in Unity.</summary>
		protected internal override Object CloneForInstantiate()
		{
			var c = (Camera)base.CloneForInstantiate();
			c.m_Buffers = new Dictionary<CameraEvent, List<CommandBuffer>>();
			c.renderCount = 0;
			return c;
		}
		public void AddCommandBuffer(CameraEvent evt, CommandBuffer buffer)
		{
			List<CommandBuffer> l;
			if (!m_Buffers.TryGetValue(evt, out l)) m_Buffers[evt] = l = new List<CommandBuffer>();
			l.Add(buffer);
		}
		public void RemoveCommandBuffer(CameraEvent evt, CommandBuffer buffer)
		{
			List<CommandBuffer> l;
			if (m_Buffers.TryGetValue(evt, out l)) l.RemoveAll(b => ReferenceEquals(b, buffer));
		}
		public CommandBuffer[] GetCommandBuffers(CameraEvent evt)
		{
			List<CommandBuffer> l;
			return m_Buffers.TryGetValue(evt, out l) ? l.ToArray() : new CommandBuffer[0];
		}

		// ---- targets and replacement ----
		/// <summary>The buffers set by SetTargetBuffers (default values: none set).</summary>
		public RenderBuffer targetColorBuffer { get; private set; }
		public RenderBuffer targetDepthBuffer { get; private set; }
		public void SetTargetBuffers(RenderBuffer colorBuffer, RenderBuffer depthBuffer) { targetColorBuffer = colorBuffer; targetDepthBuffer = depthBuffer; }
		/// <summary>Where the scene is drawn: targetTexture, else the texture of the buffers set by SetTargetBuffers (null: the screen).</summary>
		internal RenderTexture renderTarget { get { return targetTexture != null ? targetTexture : targetColorBuffer.texture; } }
		/// <summary>While this camera renders: the texture the scene is drawn into (null: the screen, or not rendering).</summary>
		internal RenderTexture workingTarget { get; private set; }
		public Shader replacementShader { get; private set; }
		public string replacementTag { get; private set; }
		public void SetReplacementShader(Shader shader, string replacementTag) { replacementShader = shader; this.replacementTag = replacementTag; }

		/// <summary>Takes the other camera's settings, and its position, rotation and layer, as Unity does.</summary>
		public void CopyFrom(Camera other)
		{
			fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
			orthographic = other.orthographic; orthographicSize = other.orthographicSize; depth = other.depth;
			cullingMask = other.cullingMask; clearFlags = other.clearFlags; backgroundColor = other.backgroundColor;
			depthTextureMode = other.depthTextureMode; targetTexture = other.targetTexture; targetDisplay = other.targetDisplay;
			allowMSAA = other.allowMSAA; allowHDR = other.allowHDR; useOcclusionCulling = other.useOcclusionCulling;
			renderingPath = other.renderingPath; rect = other.rect; m_Aspect = other.m_Aspect;
			m_Projection = other.m_Projection; m_WorldToCamera = other.m_WorldToCamera;
			transform.position = other.transform.position; transform.rotation = other.transform.rotation;
			gameObject.layer = other.gameObject.layer;
		}

		// ---- finding cameras ----
		/// <summary>The enabled cameras of active objects, by depth.</summary>
		public static Camera[] allCameras
		{
			get
			{
				var l = new List<Camera>();
				foreach (var c in FindObjectsOfType<Camera>()) if (c.isActiveAndEnabled) l.Add(c);
				l.Sort((a, b) => a.depth.CompareTo(b.depth));
				return l.ToArray();
			}
		}
		static Camera s_Main;
		static int s_MainFrame = -1;
		/// <summary>The first enabled camera tagged "MainCamera" (looked up once a frame while it stays valid).</summary>
		public static Camera main
		{
			get
			{
				if (s_MainFrame == Time.frameCount && s_Main != null && s_Main.isActiveAndEnabled && s_Main.gameObject.tag == "MainCamera") return s_Main;
				s_Main = null;
				foreach (var c in allCameras) if (c.gameObject.tag == "MainCamera") { s_Main = c; break; }
				s_MainFrame = Time.frameCount;
				return s_Main;
			}
		}

		// ---- the render step ----
		/// <summary>Frames this camera has rendered.</summary>
		public int renderCount { get; private set; }
		static readonly CameraEvent[] s_Opaque = {
			CameraEvent.BeforeDepthTexture, CameraEvent.AfterDepthTexture, CameraEvent.BeforeDepthNormalsTexture, CameraEvent.AfterDepthNormalsTexture,
			CameraEvent.BeforeForwardOpaque, CameraEvent.AfterForwardOpaque, CameraEvent.BeforeImageEffectsOpaque };
		static readonly CameraEvent[] s_Alpha = {
			CameraEvent.AfterImageEffectsOpaque, CameraEvent.BeforeSkybox, CameraEvent.AfterSkybox, CameraEvent.BeforeForwardAlpha,
			CameraEvent.AfterForwardAlpha, CameraEvent.BeforeHaloAndLensFlares, CameraEvent.AfterHaloAndLensFlares, CameraEvent.BeforeImageEffects };

		/// <summary>Renders every enabled camera, by depth: the player loop's render step (EngineLoop.RenderHook), after LateUpdate.</summary>
		public static void RenderAll()
		{
			var cams = allCameras;
			Renderer.UpdateVisibility(cams);
			foreach (var c in cams)
				if (c != null && c.isActiveAndEnabled)
					try { c.Render(); } catch (Exception e) { Debug.LogException(e); }
		}

		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void HookRenderStep() { if (EngineLoop.RenderHook == null) EngineLoop.RenderHook = RenderAll; }

		/// <summary>One frame of this camera, as Unity's forward path runs it: OnPreCull, onPreRender, OnPreRender,
		/// the command buffers by event with the [ImageEffectOpaque] OnRenderImage chain after the opaque ones, OnPostRender,
		/// then the other OnRenderImage methods of its components in order (each gets the previous one's output),
		/// AfterImageEffects and AfterEverything buffers, onPostRender. The scene is drawn into a working target: the buffers
		/// set by SetTargetBuffers, else, with image effects, a temporary (else the target). The opaque chain's result is
		/// copied into it for the rest of the scene and the final chain; only the final chain's last effect (or a copy,
		/// without one) writes into targetTexture (null being the screen).</summary>
		public void Render()
		{
			var saved = current;
			current = this;
			try
			{
				renderCount++;
				SendToScripts("OnPreCull");
				if (onPreRender != null) onPreRender(this);
				SendToScripts("OnPreRender");
				List<KeyValuePair<MonoBehaviour, MethodInfo>> opaqueChain = ImageEffects(true), finalChain = ImageEffects(false);
				int w = Math.Max(1, pixelWidth), h = Math.Max(1, pixelHeight);
				var format = allowHDR ? RenderTextureFormat.DefaultHDR : RenderTextureFormat.Default;
				bool temporary = targetColorBuffer.texture == null && opaqueChain.Count + finalChain.Count > 0;
				workingTarget = temporary ? RenderTexture.GetTemporary(w, h, 24, format) : renderTarget;
				if (temporary) workingTarget.name = "CameraTarget";
				RenderTexture.active = workingTarget;
				if (clearFlags == CameraClearFlags.SolidColor || clearFlags == CameraClearFlags.Skybox) GL.Clear(true, true, backgroundColor);
				foreach (var e in s_Opaque) RunBuffers(e);
				if (opaqueChain.Count > 0)
				{
					var result = RenderTexture.GetTemporary(w, h, 0, format);
					RunImageEffects(opaqueChain, workingTarget, result);
					Graphics.Blit(result, workingTarget);
					RenderTexture.ReleaseTemporary(result);
				}
				foreach (var e in s_Alpha) RunBuffers(e);
				SendToScripts("OnPostRender");
				if (finalChain.Count > 0) RunImageEffects(finalChain, workingTarget, targetTexture);
				else if (temporary) Graphics.Blit(workingTarget, targetTexture);
				if (temporary) RenderTexture.ReleaseTemporary(workingTarget);
				RenderTexture.active = renderTarget;
				RunBuffers(CameraEvent.AfterImageEffects);
				RunBuffers(CameraEvent.AfterEverything);
				if (onPostRender != null) onPostRender(this);
			}
			finally { current = saved; workingTarget = null; }
		}

		void RunBuffers(CameraEvent e)
		{
			List<CommandBuffer> l;
			if (!m_Buffers.TryGetValue(e, out l)) return;
			foreach (var b in l.ToArray()) { Graphics.Record("CameraEvent", this, e, b); b.Execute(this); }
		}

		static readonly Dictionary<Type, MethodInfo> s_ImageEffect = new Dictionary<Type, MethodInfo>();
		static MethodInfo Find(Type t, string name, Type[] args)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				var m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args, null);
				if (m != null) return m;
			}
			return null;
		}

		void SendToScripts(string message)
		{
			foreach (var mb in GetComponents<MonoBehaviour>())
				if (mb != null && mb.isActiveAndEnabled) EngineLoop.Invoke(mb, message);
		}

		/// <summary>The enabled components' OnRenderImage methods, in order: those marked [ImageEffectOpaque] or the others.</summary>
		List<KeyValuePair<MonoBehaviour, MethodInfo>> ImageEffects(bool opaque)
		{
			var chain = new List<KeyValuePair<MonoBehaviour, MethodInfo>>();
			foreach (var mb in GetComponents<MonoBehaviour>())
			{
				if (mb == null || !mb.isActiveAndEnabled) continue;
				MethodInfo m;
				var t = mb.GetType();
				lock (s_ImageEffect)
					if (!s_ImageEffect.TryGetValue(t, out m)) s_ImageEffect[t] = m = Find(t, "OnRenderImage", new[] { typeof(RenderTexture), typeof(RenderTexture) });
				if (m != null && m.IsDefined(typeof(ImageEffectOpaque), true) == opaque) chain.Add(new KeyValuePair<MonoBehaviour, MethodInfo>(mb, m));
			}
			return chain;
		}

		/// <summary>Runs the chain from src: each effect gets the previous one's output (a temporary, released after), the last writes into dest.</summary>
		void RunImageEffects(List<KeyValuePair<MonoBehaviour, MethodInfo>> chain, RenderTexture src, RenderTexture dest)
		{
			for (int i = 0; i < chain.Count; i++)
			{
				var dst = i == chain.Count - 1 ? dest : RenderTexture.GetTemporary(src.width, src.height, 0, src.format);
				try { chain[i].Value.Invoke(chain[i].Key, new object[] { src, dst }); }
				catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
				if (i > 0) RenderTexture.ReleaseTemporary(src);
				src = dst;
			}
		}
	}

	public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
	[Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }
	public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }
}
