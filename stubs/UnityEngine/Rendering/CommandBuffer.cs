// Unity stand-in: UnityEngine.Rendering (CommandBuffer recording its commands, CameraEvent, RenderTargetIdentifier, ...).
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering
{
	public partial class CommandBuffer : IDisposable
	{
		/// <summary>The recorded commands in order (RenderCommand op names follow the method names).</summary>
		public readonly List<RenderCommand> commands = new List<RenderCommand>();
		public string name { get; set; } = "";
		/// <summary>Set by Release; a released buffer keeps no commands.</summary>
		public bool released { get; private set; }
		/// <summary>Times this buffer has run (from a camera event or Graphics.ExecuteCommandBuffer).</summary>
		public int executeCount { get; private set; }

		public override string ToString() { return "CommandBuffer(" + name + ")"; }

		void Add(string op, params object[] args) { commands.Add(new RenderCommand(op, args)); }

		public void Clear() { commands.Clear(); }
		public void Release() { commands.Clear(); released = true; }
		public void Dispose() { Release(); }

		public void SetRenderTarget(RenderTargetIdentifier rt) { Add("SetRenderTarget", rt); }
		public void SetRenderTarget(RenderTargetIdentifier color, RenderTargetIdentifier depth) { Add("SetRenderTarget", color, depth); }
		public void ClearRenderTarget(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f) { Add("ClearRenderTarget", clearDepth, clearColor, backgroundColor, depth); }
		public void DrawRenderer(Renderer renderer, Material material, int submeshIndex = 0, int shaderPass = -1) { Add("DrawRenderer", renderer, material, submeshIndex, shaderPass); }
		public void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int submeshIndex = 0, int shaderPass = -1, MaterialPropertyBlock properties = null) { Add("DrawMesh", mesh, matrix, material, submeshIndex, shaderPass, properties); }
		public void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, int shaderPass, Matrix4x4[] matrices, int count, MaterialPropertyBlock properties = null) { Add("DrawMeshInstanced", mesh, submeshIndex, material, shaderPass, matrices, count, properties); }
		public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest) { Add("Blit", source, dest, null, -1); }
		public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat) { Add("Blit", source, dest, mat, -1); }
		public void Blit(RenderTargetIdentifier source, RenderTargetIdentifier dest, Material mat, int pass) { Add("Blit", source, dest, mat, pass); }
		public void Blit(Texture source, RenderTargetIdentifier dest) { Add("Blit", (RenderTargetIdentifier)source, dest, null, -1); }
		public void Blit(Texture source, RenderTargetIdentifier dest, Material mat) { Add("Blit", (RenderTargetIdentifier)source, dest, mat, -1); }
		public void Blit(Texture source, RenderTargetIdentifier dest, Material mat, int pass) { Add("Blit", (RenderTargetIdentifier)source, dest, mat, pass); }
		public void GetTemporaryRT(int nameID, int width, int height, int depthBuffer = 0, FilterMode filter = FilterMode.Point,
			RenderTextureFormat format = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1)
		{ Add("GetTemporaryRT", nameID, width, height, depthBuffer, filter, format, readWrite, antiAliasing); }
		public void ReleaseTemporaryRT(int nameID) { Add("ReleaseTemporaryRT", nameID); }
		public void SetGlobalTexture(string name, RenderTargetIdentifier value) { Add("SetGlobalTexture", Shader.PropertyToID(name), value); }
		public void SetGlobalTexture(int nameID, RenderTargetIdentifier value) { Add("SetGlobalTexture", nameID, value); }
		public void SetGlobalFloat(string name, float value) { Add("SetGlobalFloat", Shader.PropertyToID(name), value); }
		public void SetGlobalFloat(int nameID, float value) { Add("SetGlobalFloat", nameID, value); }
		public void SetGlobalVector(string name, Vector4 value) { Add("SetGlobalVector", Shader.PropertyToID(name), value); }
		public void SetGlobalVector(int nameID, Vector4 value) { Add("SetGlobalVector", nameID, value); }
		public void SetGlobalColor(string name, Color value) { Add("SetGlobalColor", Shader.PropertyToID(name), value); }
		public void SetGlobalMatrix(string name, Matrix4x4 value) { Add("SetGlobalMatrix", Shader.PropertyToID(name), value); }
		public void BeginSample(string name) { Add("BeginSample", name); }
		public void EndSample(string name) { Add("EndSample", name); }

		/// <summary>Runs the commands: global properties and keywords take effect, temporaries are taken from and given
		/// back to the RenderTexture pool (and bound as globals by their id, as Unity does), Blits and clears act as
		/// Graphics.Blit/GL.Clear, and every draw is recorded in Graphics.calls. camera is the one rendering (null: none).</summary>
		public void Execute(Camera camera)
		{
			executeCount++;
			var temps = new Dictionary<int, RenderTexture>();
			var saved = RenderTexture.active;
			foreach (var c in commands.ToArray())
			{
				switch (c.op)
				{
					case "SetRenderTarget": RenderTexture.active = Resolve((RenderTargetIdentifier)c[0], temps, camera); break;
					case "ClearRenderTarget": GL.Clear((bool)c[0], (bool)c[1], (Color)c[2], (float)c[3]); break;
					case "Blit":
						Graphics.Blit(Resolve((RenderTargetIdentifier)c[0], temps, camera), Resolve((RenderTargetIdentifier)c[1], temps, camera), (Material)c[2], (int)c[3]);
						break;
					case "GetTemporaryRT":
						{
							int w = (int)c[1], h = (int)c[2];
							if (w < 0 && camera != null) { w = camera.pixelWidth / -w; h = camera.pixelHeight / -h; }
							var rt = RenderTexture.GetTemporary(w, h, (int)c[3], (RenderTextureFormat)c[5], (RenderTextureReadWrite)c[6], (int)c[7]);
							rt.filterMode = (FilterMode)c[4];
							temps[(int)c[0]] = rt;
							Shader.SetGlobalTexture((int)c[0], rt);
							break;
						}
					case "ReleaseTemporaryRT":
						{
							RenderTexture rt;
							// An id that was not taken earlier in this same run is ignored.
							if (temps.TryGetValue((int)c[0], out rt)) { RenderTexture.ReleaseTemporary(rt); temps.Remove((int)c[0]); }
							break;
						}
					case "SetGlobalTexture": Shader.SetGlobalTexture((int)c[0], Resolve((RenderTargetIdentifier)c[1], temps, camera)); break;
					case "SetGlobalFloat": Shader.SetGlobalFloat((int)c[0], (float)c[1]); break;
					case "SetGlobalVector": Shader.SetGlobalVector((int)c[0], (Vector4)c[1]); break;
					case "SetGlobalColor": Shader.SetGlobalColor((int)c[0], (Color)c[1]); break;
					case "SetGlobalMatrix": Shader.SetGlobalMatrix((int)c[0], (Matrix4x4)c[1]); break;
					// Profiler samples are dropped in this stub; in Unity these calls mark a
					// profiler section.
					case "BeginSample": case "EndSample": break;
					// Draw commands (DrawRenderer, DrawMesh, DrawMeshInstanced) are only logged
					// through Graphics.Record; unlike Unity, nothing is drawn into the active
					// target.
					default: Graphics.Record(c.op, c.args); break;
				}
			}
			// Temporaries still held go back to the pool when this run ends, so a temporary from
			// one buffer is gone for the next buffer of the same camera; Unity keeps them until
			// the camera finishes rendering or Graphics.ExecuteCommandBuffer returns.
			foreach (var rt in temps.Values) RenderTexture.ReleaseTemporary(rt);
			RenderTexture.active = saved;
		}

		/// <summary>The texture an identifier names while running (null: the camera target or the screen).</summary>
		static RenderTexture Resolve(RenderTargetIdentifier id, Dictionary<int, RenderTexture> temps, Camera camera)
		{
			// A texture that is not a RenderTexture, such as a Texture2D, resolves to null here.
			// That is the same value used for the camera target or screen, while Unity reads the
			// texture itself.
			if (id.texture != null) return id.texture as RenderTexture;
			if (id.type == BuiltinRenderTextureType.PropertyName)
			{
				RenderTexture rt;
				if (temps.TryGetValue(id.nameID, out rt)) return rt;
				return Shader.GetGlobalTexture(id.nameID) as RenderTexture;
			}
			if (id.type == BuiltinRenderTextureType.CurrentActive) return RenderTexture.active;
			// Every other builtin type, including Depth and the GBuffer ones, resolves here to the
			// camera's working target or its target; Unity gives each its own buffer.
			return camera != null ? camera.workingTarget ?? camera.renderTarget : null;
		}
	}

	/// <summary>A render target: a builtin one, a texture, or a shader property id (of a temporary).</summary>
	public partial struct RenderTargetIdentifier : IEquatable<RenderTargetIdentifier>
	{
		public readonly BuiltinRenderTextureType type;
		public readonly int nameID;
		public readonly Texture texture;

		public RenderTargetIdentifier(BuiltinRenderTextureType type) { this.type = type; nameID = -1; texture = null; }
		public RenderTargetIdentifier(int nameID) { type = BuiltinRenderTextureType.PropertyName; this.nameID = nameID; texture = null; }
		public RenderTargetIdentifier(string name) : this(Shader.PropertyToID(name)) { }
		public RenderTargetIdentifier(Texture tex) { type = BuiltinRenderTextureType.None; nameID = -1; texture = tex; }

		public static implicit operator RenderTargetIdentifier(BuiltinRenderTextureType type) { return new RenderTargetIdentifier(type); }
		public static implicit operator RenderTargetIdentifier(int nameID) { return new RenderTargetIdentifier(nameID); }
		public static implicit operator RenderTargetIdentifier(string name) { return new RenderTargetIdentifier(name); }
		public static implicit operator RenderTargetIdentifier(Texture tex) { return new RenderTargetIdentifier(tex); }
		public static implicit operator RenderTargetIdentifier(RenderTexture tex) { return new RenderTargetIdentifier(tex); }

		public bool Equals(RenderTargetIdentifier o) { return type == o.type && nameID == o.nameID && ReferenceEquals(texture, o.texture); }
		public override bool Equals(object obj) { return obj is RenderTargetIdentifier && Equals((RenderTargetIdentifier)obj); }
		public override int GetHashCode() { return ((int)type * 397) ^ nameID ^ (ReferenceEquals(texture, null) ? 0 : texture.GetHashCode()); }
		public static bool operator ==(RenderTargetIdentifier a, RenderTargetIdentifier b) { return a.Equals(b); }
		public static bool operator !=(RenderTargetIdentifier a, RenderTargetIdentifier b) { return !a.Equals(b); }
		public override string ToString()
		{
			return !ReferenceEquals(texture, null) ? "RT(" + texture.name + ")" : type == BuiltinRenderTextureType.PropertyName ? "RT(" + Shader.IDToName(nameID) + ")" : "RT(" + type + ")";
		}
	}

	/// <summary>In the order a forward-rendering camera runs them (see Camera.Render).</summary>
	public enum CameraEvent
	{
		BeforeDepthTexture = 0, AfterDepthTexture = 1, BeforeDepthNormalsTexture = 2, AfterDepthNormalsTexture = 3,
		BeforeGBuffer = 4, AfterGBuffer = 5, BeforeLighting = 6, AfterLighting = 7, BeforeFinalPass = 8, AfterFinalPass = 9,
		BeforeForwardOpaque = 10, AfterForwardOpaque = 11, BeforeImageEffectsOpaque = 12, AfterImageEffectsOpaque = 13,
		BeforeSkybox = 14, AfterSkybox = 15, BeforeForwardAlpha = 16, AfterForwardAlpha = 17, BeforeImageEffects = 18,
		AfterImageEffects = 19, AfterEverything = 20, BeforeReflections = 21, AfterReflections = 22,
		BeforeHaloAndLensFlares = 23, AfterHaloAndLensFlares = 24,
	}

	public enum BuiltinRenderTextureType
	{
		PropertyName = -4, BufferPtr = -3, RenderTexture = -2, BindableTexture = -1, None = 0, CurrentActive = 1, CameraTarget = 2,
		Depth = 3, DepthNormals = 4, ResolvedDepth = 5, PrepassNormalsSpec = 7, PrepassLight = 8, PrepassLightSpec = 9,
		GBuffer0 = 10, GBuffer1 = 11, GBuffer2 = 12, GBuffer3 = 13, Reflections = 14, MotionVectors = 15,
	}

	public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
	public enum LightProbeUsage { Off = 0, BlendProbes = 1, UseProxyVolume = 2, CustomProvided = 4 }
	public enum ReflectionProbeUsage { Off = 0, BlendProbes = 1, BlendProbesAndSkybox = 2, Simple = 3 }
	public enum GraphicsDeviceType
	{
		OpenGL2 = 0, Direct3D9 = 1, Direct3D11 = 2, Null = 4, OpenGLES2 = 8, OpenGLES3 = 11, Metal = 16, OpenGLCore = 17,
		Direct3D12 = 18, Vulkan = 21,
	}
}
