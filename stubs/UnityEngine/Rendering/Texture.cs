// Unity stand-in: Texture, Texture2D (pixels in memory, PNG out), Cubemap, RenderTexture (temporary pool, active), RenderBuffer.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public partial class Texture : Object
	{
		protected int m_Width, m_Height;
		public virtual int width { get { return m_Width; } set { m_Width = value; } }
		public virtual int height { get { return m_Height; } set { m_Height = value; } }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;
		public int anisoLevel { get; set; } = 1;

		protected internal override Object CloneForInstantiate()
		{
			var t = (Texture)base.CloneForInstantiate();
			if (pixelData != null) t.pixelData = (Color[])pixelData.Clone();
			return t;
		}

		/// <summary>Pixels bottom row first, as Unity lays them out; null when nothing has written them.</summary>
		internal Color[] pixelData;
		/// <summary>A render texture cleared to one colour keeps only the colour (no pixel array).</summary>
		internal Color? fillColor;

		/// <summary>Copies src into this texture's pixels, scaled by nearest sampling (a Blit with no shader to run).</summary>
		internal void CopyPixelsFrom(Texture src)
		{
			if (src == null || width <= 0 || height <= 0) return;
			if (src.pixelData == null) { if (src.fillColor.HasValue) { pixelData = null; fillColor = src.fillColor; } return; }
			var dst = new Color[width * height];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
					dst[y * width + x] = src.pixelData[(y * src.height / height) * src.width + x * src.width / width];
			pixelData = dst;
			fillColor = null;
		}

		internal void Fill(Color c)
		{
			if (this is RenderTexture) { pixelData = null; fillColor = c; return; }
			if (width > 0 && height > 0) { pixelData = new Color[width * height]; for (int i = 0; i < pixelData.Length; i++) pixelData[i] = c; }
		}
	}

	public partial class Texture2D : Texture
	{
		public TextureFormat format { get; private set; }

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height, format, mipChain, false) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear)
		{
			m_Width = width; m_Height = height; this.format = format;
			pixelData = new Color[Math.Max(0, width * height)];
		}

		static Texture2D s_Black, s_White;
		/// <summary>4x4, all (0,0,0,0).</summary>
		public static Texture2D blackTexture { get { if (s_Black == null) { s_Black = new Texture2D(4, 4) { name = "UnityBlack" }; } return s_Black; } }
		/// <summary>4x4, all white.</summary>
		public static Texture2D whiteTexture { get { if (s_White == null) { s_White = new Texture2D(4, 4) { name = "UnityWhite" }; s_White.Fill(new Color(1f, 1f, 1f, 1f)); } return s_White; } }

		public Color GetPixel(int x, int y)
		{
			if (width <= 0 || height <= 0) return new Color(0f, 0f, 0f, 0f);
			x = Wrap(x, width); y = Wrap(y, height);
			return pixelData[y * width + x];
		}

		int Wrap(int v, int size) { return wrapMode == TextureWrapMode.Repeat ? ((v % size) + size) % size : (v < 0 ? 0 : v >= size ? size - 1 : v); }

		/// <summary>Bilinear sample at uv (0..1 over the texture, texel centres at (i+0.5)/size), wrapped as wrapMode says.</summary>
		public Color GetPixelBilinear(float u, float v)
		{
			float x = u * width - 0.5f, y = v * height - 0.5f;
			int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
			float fx = x - x0, fy = y - y0;
			Color a = Color.Lerp(GetPixel(x0, y0), GetPixel(x0 + 1, y0), fx), b = Color.Lerp(GetPixel(x0, y0 + 1), GetPixel(x0 + 1, y0 + 1), fx);
			return Color.Lerp(a, b, fy);
		}
		public bool Resize(int width, int height) { m_Width = width; m_Height = height; pixelData = new Color[width * height]; return true; }
		public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixelData[y * width + x] = color; }
		public Color[] GetPixels() { return (Color[])pixelData.Clone(); }
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			var r = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) r[j * blockWidth + i] = pixelData[(y + j) * width + x + i];
			return r;
		}
		/// <summary>
		/// An array that is too short is not rejected in this stub: it copies as many colours as
		/// both arrays hold. Unity reports an error when the array holds fewer colours than the
		/// texture.
		/// </summary>
		public void SetPixels(Color[] colors) { Array.Copy(colors, pixelData, Math.Min(colors.Length, pixelData.Length)); }
		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
		}

		/// <summary>Counts the uploads (there is no GPU copy to update).</summary>
		public int applyCount { get; private set; }
		public void Apply() { applyCount++; }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { applyCount++; }

		/// <summary>Copies a rectangle of the active RenderTexture (or of the screen, when none is active) into this texture.
		/// The screen is never drawn, so it reads black; a render texture reads what Blits and clears wrote into it.</summary>
		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
		{
			var rt = RenderTexture.active;
			int w = (int)source.width, h = (int)source.height, sx = (int)source.x, sy = (int)source.y;
			for (int j = 0; j < h; j++)
				for (int i = 0; i < w; i++)
				{
					Color c = new Color(0f, 0f, 0f, 1f);
					if (rt != null)
					{
						int px = sx + i, py = sy + j;
						c = rt.pixelData != null && px >= 0 && py >= 0 && px < rt.width && py < rt.height ? rt.pixelData[py * rt.width + px] : rt.fillColor ?? new Color(0f, 0f, 0f, 0f);
					}
					SetPixel(destX + i, destY + j, c);
				}
		}

		/// <summary>PNG of the pixels (top row first in the file); RGB for formats without alpha, else RGBA.</summary>
		public byte[] EncodeToPNG()
		{
			bool alpha = !(format == TextureFormat.RGB24 || format == TextureFormat.RGB565);
			int ch = alpha ? 4 : 3, w = width, h = height;
			var raw = new byte[(w * ch + 1) * h];
			int o = 0;
			for (int y = h - 1; y >= 0; y--)
			{
				raw[o++] = 0;
				for (int x = 0; x < w; x++)
				{
					Color32 c = pixelData[y * w + x];
					raw[o++] = c.r; raw[o++] = c.g; raw[o++] = c.b;
					if (alpha) raw[o++] = c.a;
				}
			}
			var ms = new MemoryStream();
			ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			var ihdr = new byte[13];
			BE(ihdr, 0, (uint)w); BE(ihdr, 4, (uint)h); ihdr[8] = 8; ihdr[9] = (byte)(alpha ? 6 : 2);
			Chunk(ms, "IHDR", ihdr);
			var z = new MemoryStream();
			using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw, 0, raw.Length);
			Chunk(ms, "IDAT", z.ToArray());
			Chunk(ms, "IEND", new byte[0]);
			return ms.ToArray();
		}

		static void BE(byte[] b, int i, uint v) { b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v; }

		static uint[] s_Crc;
		static void Chunk(Stream s, string type, byte[] data)
		{
			if (s_Crc == null)
			{
				var t = new uint[256];
				for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1; t[n] = c; }
				s_Crc = t;
			}
			var head = new byte[8];
			BE(head, 0, (uint)data.Length);
			for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
			s.Write(head, 0, 8); s.Write(data, 0, data.Length);
			uint crc = 0xFFFFFFFFu;
			for (int i = 4; i < 8; i++) crc = s_Crc[(crc ^ head[i]) & 0xFF] ^ (crc >> 8);
			foreach (var b in data) crc = s_Crc[(crc ^ b) & 0xFF] ^ (crc >> 8);
			var tail = new byte[4];
			BE(tail, 0, crc ^ 0xFFFFFFFFu);
			s.Write(tail, 0, 4);
		}
	}

	public partial class Cubemap : Texture
	{
		public TextureFormat format { get; private set; }
		public Cubemap(int width, TextureFormat format, bool mipChain) { m_Width = m_Height = width; this.format = format; }
	}

	public partial class RenderTexture : Texture
	{
		public int depth { get; set; }
		public RenderTextureFormat format { get; set; }
		public RenderTextureReadWrite readWrite { get; private set; }
		public int antiAliasing { get; set; } = 1;
		public bool useMipMap { get; set; }
		public bool autoGenerateMips { get; set; } = true;
		public bool isPowerOfTwo { get; set; }
		public bool sRGB { get { return readWrite != RenderTextureReadWrite.Linear; } }
		bool m_Created;
		/// <summary>Times DiscardContents was called (tile GPUs skip the store).</summary>
		public int discardCount { get; private set; }
		internal bool isTemporary, inUse;

		public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default, RenderTextureReadWrite.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
		public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
		{
			m_Width = width; m_Height = height; this.depth = depth;
			this.format = format == RenderTextureFormat.Default ? RenderTextureFormat.ARGB32 : format == RenderTextureFormat.DefaultHDR ? RenderTextureFormat.ARGBHalf : format;
			this.readWrite = readWrite;
			isPowerOfTwo = (width & (width - 1)) == 0 && (height & (height - 1)) == 0;
		}

		/// <summary>
		/// Creation always succeeds and allocates nothing in this stub, unlike Unity, where Create
		/// can return false when the graphics device can't make the texture.
		/// </summary>
		public bool Create() { m_Created = true; return true; }
		public void Release() { m_Created = false; pixelData = null; fillColor = null; }
		public bool IsCreated() { return m_Created; }
		public void DiscardContents() { DiscardContents(true, true); }
		public void DiscardContents(bool discardColor, bool discardDepth) { discardCount++; if (discardColor) { pixelData = null; fillColor = null; } }
		public void MarkRestoreExpected() { }
		public RenderBuffer colorBuffer { get { return new RenderBuffer(this, false); } }
		public RenderBuffer depthBuffer { get { return new RenderBuffer(this, true); } }

		static RenderTexture s_Active;
		/// <summary>The render target that ReadPixels and GL draw into; null is the screen.</summary>
		public static RenderTexture active { get { return s_Active; } set { s_Active = value; if (value != null) value.m_Created = true; } }

		/// <summary>
		/// The pool only grows in this stub, so released temporaries stay until they are reused,
		/// unlike Unity, which destroys temporaries left unused for a few frames.
		/// </summary>
		static readonly List<RenderTexture> s_Pool = new List<RenderTexture>();
		/// <summary>Temporaries now handed out (not yet released).</summary>
		public static int temporaryInUse { get { lock (s_Pool) { int n = 0; foreach (var t in s_Pool) if (t.inUse) n++; return n; } } }

		/// <summary>Reuses a released temporary of the same description, or makes one.</summary>
		public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default,
			RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default, int antiAliasing = 1)
		{
			if (format == RenderTextureFormat.Default) format = RenderTextureFormat.ARGB32;
			lock (s_Pool)
			{
				foreach (var t in s_Pool)
					if (!t.inUse && t.width == width && t.height == height && t.depth == depthBuffer && t.format == format && t.readWrite == readWrite && t.antiAliasing == antiAliasing)
					{ t.inUse = true; return t; }
				var rt = new RenderTexture(width, height, depthBuffer, format, readWrite) { antiAliasing = antiAliasing, name = "TempBuffer " + s_Pool.Count, isTemporary = true, inUse = true };
				rt.Create();
				s_Pool.Add(rt);
				return rt;
			}
		}

		public static void ReleaseTemporary(RenderTexture temp)
		{
			if (temp == null) return;
			lock (s_Pool) temp.inUse = false;
		}
	}

	/// <summary>The colour or depth buffer of a RenderTexture (the default value is the screen's).</summary>
	public partial struct RenderBuffer
	{
		public readonly RenderTexture texture;
		public readonly bool isDepth;
		public RenderBuffer(RenderTexture texture, bool isDepth) { this.texture = texture; this.isDepth = isDepth; }
	}

	public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
	public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }
	public enum RenderTextureReadWrite { Default = 0, Linear = 1, sRGB = 2 }
	public enum RenderTextureFormat
	{
		ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, ARGB2101010 = 8,
		DefaultHDR = 9, ARGB64 = 10, ARGBFloat = 11, RGFloat = 12, RGHalf = 13, RFloat = 14, RHalf = 15, R8 = 16, ARGBInt = 17,
		RGInt = 18, RInt = 19, BGRA32 = 20, RGB111110Float = 22, RG32 = 23, RGBAUShort = 24, RG16 = 25, BGRA10101010_XR = 26,
		BGR101010_XR = 27, R16 = 28,
	}
	public enum TextureFormat
	{
		Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, R16 = 9, DXT1 = 10, DXT5 = 12, RGBA4444 = 13,
		BGRA32 = 14, RHalf = 15, RGHalf = 16, RGBAHalf = 17, RFloat = 18, RGFloat = 19, RGBAFloat = 20, YUY2 = 21, BC4 = 26, BC5 = 27,
		BC6H = 24, BC7 = 25, DXT1Crunched = 28, DXT5Crunched = 29, PVRTC_RGB2 = 30, PVRTC_RGBA2 = 31, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33,
		ETC_RGB4 = 34, EAC_R = 41, EAC_RG = 43, ETC2_RGB = 45, ETC2_RGBA1 = 46, ETC2_RGBA8 = 47, ASTC_RGB_4x4 = 48, ASTC_RGB_6x6 = 50,
		ASTC_RGB_8x8 = 51, ASTC_RGBA_4x4 = 54, ASTC_RGBA_6x6 = 56, ASTC_RGBA_8x8 = 57, RG16 = 62, R8 = 63,
	}
}
