// Unity stand-in: ImageConversion.LoadImage (PNG in), which WWW.texture and DownloadHandlerTexture decode with.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public static partial class ImageConversion
	{
		/// <summary>Replaces the texture's size and pixels with the PNG's; false (texture unchanged) for data that is not a PNG this reads.</summary>
		public static bool LoadImage(this Texture2D tex, byte[] data, bool markNonReadable)
		{
			// Only non-interlaced PNG is decoded here, so JPG data, which Unity's LoadImage also
			// reads, gives false in this stub. markNonReadable is ignored and the texture stays
			// readable, while in Unity true makes its pixels unreadable after loading.
			Color[] pixels = DecodePng(data, out int w, out int h);
			if (pixels == null) return false;
			tex.Resize(w, h);
			tex.SetPixels(pixels);
			tex.Apply();
			return true;
		}
		public static bool LoadImage(this Texture2D tex, byte[] data) => LoadImage(tex, data, false);

		static int BE(byte[] b, int i) => (b[i] << 24) | (b[i + 1] << 16) | (b[i + 2] << 8) | b[i + 3];

		/// <summary>Non-interlaced PNG of any colour type and bit depth; pixels bottom row first.</summary>
		static Color[] DecodePng(byte[] d, out int w, out int h)
		{
			w = h = 0;
			byte[] sig = { 137, 80, 78, 71, 13, 10, 26, 10 };
			if (d == null || d.Length < 33) return null;
			for (int i = 0; i < 8; i++) if (d[i] != sig[i]) return null;
			int depth = 0, type = 0, interlace = 0;
			byte[] palette = null, trns = null;
			var idat = new MemoryStream();
			for (int p = 8; p + 8 <= d.Length;)
			{
				int len = BE(d, p);
				string name = System.Text.Encoding.ASCII.GetString(d, p + 4, 4);
				if (len < 0 || p + 12 + len > d.Length) return null;
				if (name == "IHDR") { w = BE(d, p + 8); h = BE(d, p + 12); depth = d[p + 16]; type = d[p + 17]; interlace = d[p + 20]; }
				else if (name == "PLTE") palette = d.AsSpan(p + 8, len).ToArray();
				else if (name == "tRNS") trns = d.AsSpan(p + 8, len).ToArray();
				else if (name == "IDAT") idat.Write(d, p + 8, len);
				else if (name == "IEND") break;
				p += 12 + len;
			}
			int channels = type switch { 0 => 1, 2 => 3, 3 => 1, 4 => 2, 6 => 4, _ => 0 };
			if (w <= 0 || h <= 0 || channels == 0 || interlace != 0 || depth == 0) return null;
			int bpp = Math.Max(1, channels * depth / 8), stride = (w * channels * depth + 7) / 8;
			var raw = new byte[(stride + 1) * h];
			idat.Position = 0;
			using (var z = new ZLibStream(idat, CompressionMode.Decompress))
			{
				int got = 0, n;
				while (got < raw.Length && (n = z.Read(raw, got, raw.Length - got)) > 0) got += n;
				if (got < raw.Length) return null;
			}
			var prev = new byte[stride];
			var cur = new byte[stride];
			var pixels = new Color[w * h];
			int max = (1 << depth) - 1;
			for (int y = 0; y < h; y++)
			{
				int f = raw[y * (stride + 1)];
				Array.Copy(raw, y * (stride + 1) + 1, cur, 0, stride);
				for (int i = 0; i < stride; i++)
				{
					int a = i >= bpp ? cur[i - bpp] : 0, b = prev[i], c = i >= bpp ? prev[i - bpp] : 0;
					int pa = Math.Abs(b - c), pb = Math.Abs(a - c), pc = Math.Abs(a + b - 2 * c);
					int add = f switch { 1 => a, 2 => b, 3 => (a + b) >> 1, 4 => pa <= pb && pa <= pc ? a : pb <= pc ? b : c, _ => 0 };
					cur[i] = (byte)(cur[i] + add);
				}
				for (int x = 0; x < w; x++)
				{
					float[] s = new float[channels];
					int raw0 = 0;
					for (int k = 0; k < channels; k++)
					{
						int v;
						if (depth == 16) v = (cur[(x * channels + k) * 2] << 8) | cur[(x * channels + k) * 2 + 1];
						else if (depth == 8) v = cur[x * channels + k];
						else { int bit = (x * channels + k) * depth; v = (cur[bit >> 3] >> (8 - depth - (bit & 7))) & max; }
						if (k == 0) raw0 = v;
						s[k] = (float)v / (depth == 16 ? 65535 : max);
					}
					Color col;
					switch (type)
					{
						case 0: col = new Color(s[0], s[0], s[0], trns != null && trns.Length >= 2 && raw0 == ((trns[0] << 8) | trns[1]) ? 0f : 1f); break;
						case 3:
							if (palette == null || raw0 * 3 + 2 >= palette.Length) return null;
							col = new Color(palette[raw0 * 3] / 255f, palette[raw0 * 3 + 1] / 255f, palette[raw0 * 3 + 2] / 255f, trns != null && raw0 < trns.Length ? trns[raw0] / 255f : 1f);
							break;
						case 4: col = new Color(s[0], s[0], s[0], s[1]); break;
						case 2: col = new Color(s[0], s[1], s[2], 1f); break;
						default: col = new Color(s[0], s[1], s[2], s[3]); break;
					}
					pixels[(h - 1 - y) * w + x] = col;
				}
				var t = prev; prev = cur; cur = t;
			}
			return pixels;
		}
	}
}
