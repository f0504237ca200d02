// Unity stand-in: Graphics and GL, recording each draw into a readable list (there is no GPU).
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
	/// <summary>One recorded draw or state change: an operation name and its arguments.</summary>
	public sealed partial class RenderCommand
	{
		public readonly string op;
		public readonly object[] args;
		public RenderCommand(string op, params object[] args) { this.op = op; this.args = args; }
		public object this[int i] { get { return i < args.Length ? args[i] : null; } }
		public override string ToString()
		{
			var parts = new string[args.Length];
			for (int i = 0; i < args.Length; i++)
			{
				var a = args[i];
				var t = a as Texture;
				parts[i] = a == null ? "null" : t != null ? t.name + "(" + t.width + "x" + t.height + ")" : a is Object ? ((Object)a).name : a.ToString();
			}
			return op + "(" + string.Join(", ", parts) + ")";
		}
	}

	public static partial class Graphics
	{
		/// <summary>The most recent draws, oldest first (at most maxCalls are kept).</summary>
		public static readonly List<RenderCommand> calls = new List<RenderCommand>();
		public static int maxCalls = 10000;

		internal static void Record(string op, params object[] args)
		{
			lock (calls)
			{
				if (calls.Count >= maxCalls) calls.RemoveRange(0, calls.Count - maxCalls + 1);
				calls.Add(new RenderCommand(op, args));
			}
		}

		/// <summary>The recorded draws whose op is the one given.</summary>
		public static List<RenderCommand> Calls(string op) { lock (calls) return calls.FindAll(c => c.op == op); }

		public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null, -1); }
		public static void Blit(Texture source, Material mat, int pass = -1) { Blit(source, null, mat, pass); }
		/// <summary>Makes dest active. Without a material the pixels written by earlier Blits/clears are copied across
		/// (scaled); a material's shader can't run here, so it leaves dest as it was.</summary>
		public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1)
		{
			Record("Blit", source, dest, mat, pass);
			if (mat == null && dest != null && source != dest) dest.CopyPixelsFrom(source);
			RenderTexture.active = dest;
		}
		public static void Blit(Texture source, RenderTexture dest, Vector2 scale, Vector2 offset) { Blit(source, dest); }

		public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, Matrix4x4[] matrices, int count = -1,
			MaterialPropertyBlock properties = null, ShadowCastingMode castShadows = ShadowCastingMode.On, bool receiveShadows = true,
			int layer = 0, Camera camera = null)
		{
			if (count < 0) count = matrices.Length;
			var m = new Matrix4x4[Math.Min(count, matrices.Length)];
			Array.Copy(matrices, m, m.Length);
			Record("DrawMeshInstanced", mesh, submeshIndex, material, m, m.Length, properties, layer, camera);
		}
		public static void DrawMeshInstanced(Mesh mesh, int submeshIndex, Material material, List<Matrix4x4> matrices,
			MaterialPropertyBlock properties = null, ShadowCastingMode castShadows = ShadowCastingMode.On, bool receiveShadows = true,
			int layer = 0, Camera camera = null)
		{
			DrawMeshInstanced(mesh, submeshIndex, material, matrices.ToArray(), matrices.Count, properties, castShadows, receiveShadows, layer, camera);
		}

		public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera = null, int submeshIndex = 0,
			MaterialPropertyBlock properties = null)
		{
			Record("DrawMesh", mesh, matrix, material, layer, camera, submeshIndex, properties);
		}
		public static void DrawMesh(Mesh mesh, Vector3 position, Quaternion rotation, Material material, int layer, Camera camera = null,
			int submeshIndex = 0)
		{
			DrawMesh(mesh, Matrix4x4.TRS(position, rotation, Vector3.one), material, layer, camera, submeshIndex);
		}

		/// <summary>Runs the buffer's commands now (see CommandBuffer.Execute).</summary>
		public static void ExecuteCommandBuffer(CommandBuffer buffer) { Record("ExecuteCommandBuffer", buffer); buffer.Execute(null); }

		public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
		public static void SetRenderTarget(RenderBuffer colorBuffer, RenderBuffer depthBuffer) { RenderTexture.active = colorBuffer.texture; }
	}

	/// <summary>Immediate-mode drawing: each Begin..End is recorded as one "GL" command with its vertices.</summary>
	public static partial class GL
	{
		public const int TRIANGLES = 4, QUADS = 7, LINES = 1, LINE_STRIP = 2;

		static int s_Mode = -1;
		static List<Vector3> s_Vertices = new List<Vector3>();
		static List<Vector4> s_TexCoords = new List<Vector4>();
		static Vector4 s_TexCoord;
		static Color s_Color = new Color(1f, 1f, 1f, 1f);
		static readonly Stack<Matrix4x4> s_Stack = new Stack<Matrix4x4>();
		static Matrix4x4 s_Projection = Matrix4x4.identity;

		static Matrix4x4 modelview = Matrix4x4.identity;

		public static void Begin(int mode) { s_Mode = mode; s_Vertices = new List<Vector3>(); s_TexCoords = new List<Vector4>(); }
		public static void End()
		{
			Graphics.Record("GL", s_Mode, s_Vertices.ToArray(), s_TexCoords.ToArray(), s_Color, s_Projection, modelview, RenderTexture.active);
			s_Mode = -1;
		}
		public static void Vertex3(float x, float y, float z) { s_Vertices.Add(new Vector3(x, y, z)); s_TexCoords.Add(s_TexCoord); }
		public static void TexCoord2(float x, float y) { s_TexCoord = new Vector4(x, y, 0f, 0f); }
		public static void MultiTexCoord2(int unit, float x, float y) { if (unit == 0) TexCoord2(x, y); }
		public static void Color(Color c) { s_Color = c; }

		public static void PushMatrix() { s_Stack.Push(s_Projection); s_Stack.Push(modelview); }
		public static void PopMatrix() { if (s_Stack.Count >= 2) { modelview = s_Stack.Pop(); s_Projection = s_Stack.Pop(); } }
		/// <summary>Projection mapping (0,0)-(1,1) to the viewport, identity modelview.</summary>
		public static void LoadOrtho() { s_Projection = Matrix4x4.Ortho(0f, 1f, 0f, 1f, -1f, 100f); modelview = Matrix4x4.identity; }
		public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f)
		{
			Graphics.Record("Clear", clearDepth, clearColor, backgroundColor, RenderTexture.active);
			if (clearColor && RenderTexture.active != null) RenderTexture.active.Fill(backgroundColor);
		}
		public static void IssuePluginEvent(int eventID) { Graphics.Record("IssuePluginEvent", eventID); }
		public static void IssuePluginEvent(IntPtr callback, int eventID) { Graphics.Record("IssuePluginEvent", callback, eventID); }

		/// <summary>The projection the device uses: OpenGL-like devices use it as is; Direct3D/Metal/Vulkan map z to
		/// reversed 0..1 and, when rendering into a texture, flip y (see SystemInfo.graphicsDeviceType).</summary>
		public static Matrix4x4 GetGPUProjectionMatrix(Matrix4x4 proj, bool renderIntoTexture)
		{
			if (!SystemInfo.graphicsUVStartsAtTop) return proj;
			var m = proj;
			for (int c = 0; c < 4; c++)
			{
				if (renderIntoTexture) m[1, c] = -proj[1, c];
				m[2, c] = -0.5f * proj[2, c] + 0.5f * proj[3, c];
			}
			return m;
		}
	}
}
