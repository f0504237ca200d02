// Unity stand-in: members the service jobs call that the rest of the stand-in lacks: ImageConversion.EncodeToJPG (baseline JPEG), and AndroidJavaObject's record read from a point on (what the device stand-ins read).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public partial class AndroidJavaObject
	{
		/// <summary>The calls recorded from the given index on (stand-in: the device side reads what the game called).</summary>
		public static string[] RecordedCallsFrom(int index)
		{
			lock (calls) return index >= calls.Count ? new string[0] : calls.GetRange(index, calls.Count - index).ToArray();
		}
	}

	public static partial class ImageConversion
	{
		public static byte[] EncodeToJPG(this Texture2D tex) => EncodeToJPG(tex, 75);

		/// <summary>Baseline JPEG, YCbCr 4:4:4; the three components share one quantisation table (the standard
		/// luminance one scaled by quality as libjpeg does) and Huffman tables made for the image.</summary>
		public static byte[] EncodeToJPG(this Texture2D tex, int quality)
		{
			int w = tex.width, h = tex.height;
			Color[] px = tex.GetPixels();
			int[] baseQ = { 16, 11, 10, 16, 24, 40, 51, 61, 12, 12, 14, 19, 26, 58, 60, 55, 14, 13, 16, 24, 40, 57, 69, 56, 14, 17, 22, 29, 51, 87, 80, 62,
				18, 22, 37, 56, 68, 109, 103, 77, 24, 35, 55, 64, 81, 104, 113, 92, 49, 64, 78, 87, 103, 121, 120, 101, 72, 92, 95, 98, 112, 100, 103, 99 };
			quality = Mathf.Clamp(quality, 1, 100);
			int scale = quality < 50 ? 5000 / quality : 200 - 2 * quality;
			int[] q = new int[64];
			for (int i = 0; i < 64; i++) q[i] = Mathf.Clamp((baseQ[i] * scale + 50) / 100, 1, 255);
			// Zigzag order: zz[k] is the row-major index of the k-th coefficient.
			int[] zz = new int[64];
			for (int k = 0, s = 0; s < 15; s++)
				for (int i = 0; i <= s; i++)
				{
					int r = s % 2 == 1 ? i : s - i, c = s - r;
					if (r < 8 && c < 8) zz[k++] = r * 8 + c;
				}
			double[,] cos = new double[8, 8];
			for (int x = 0; x < 8; x++) for (int u = 0; u < 8; u++) cos[x, u] = Math.Cos((2 * x + 1) * u * Math.PI / 16) * (u == 0 ? Math.Sqrt(0.5) : 1);

			// Pass 1: every block to symbols (DC and AC), counting how often each is used.
			var tokens = new List<(bool ac, int sym, int val, int len)>();
			long[] dcFreq = new long[257], acFreq = new long[257];
			int[] pred = new int[3];
			var blk = new double[64]; var tmp = new double[64];
			for (int by = 0; by < h; by += 8)
				for (int bx = 0; bx < w; bx += 8)
					for (int comp = 0; comp < 3; comp++)
					{
						for (int y = 0; y < 8; y++)
							for (int x = 0; x < 8; x++)
							{
								Color c = px[(h - 1 - Math.Min(by + y, h - 1)) * w + Math.Min(bx + x, w - 1)];
								double r = c.r * 255, g = c.g * 255, b = c.b * 255;
								blk[y * 8 + x] = comp == 0 ? 0.299 * r + 0.587 * g + 0.114 * b - 128
									: comp == 1 ? -0.168736 * r - 0.331264 * g + 0.5 * b : 0.5 * r - 0.418688 * g - 0.081312 * b;
							}
						for (int y = 0; y < 8; y++) for (int u = 0; u < 8; u++) { double s = 0; for (int x = 0; x < 8; x++) s += blk[y * 8 + x] * cos[x, u]; tmp[y * 8 + u] = s / 2; }
						for (int v = 0; v < 8; v++) for (int u = 0; u < 8; u++) { double s = 0; for (int y = 0; y < 8; y++) s += tmp[y * 8 + u] * cos[y, v]; blk[v * 8 + u] = s / 2; }
						int[] coef = new int[64];
						for (int k = 0; k < 64; k++) coef[k] = (int)Math.Round(blk[zz[k]] / q[zz[k]]);
						int diff = coef[0] - pred[comp];
						pred[comp] = coef[0];
						Add(tokens, dcFreq, false, 0, diff);
						int run = 0;
						for (int k = 1; k < 64; k++)
						{
							if (coef[k] == 0) { run++; continue; }
							while (run > 15) { tokens.Add((true, 0xF0, 0, 0)); acFreq[0xF0]++; run -= 16; }
							Add(tokens, acFreq, true, run, coef[k]);
							run = 0;
						}
						if (run > 0) { tokens.Add((true, 0x00, 0, 0)); acFreq[0]++; }
					}

			byte[] dcBits, dcVals, acBits, acVals;
			Table(dcFreq, out dcBits, out dcVals);
			Table(acFreq, out acBits, out acVals);
			int[] dcCode, dcLen, acCode, acLen;
			Codes(dcBits, dcVals, out dcCode, out dcLen);
			Codes(acBits, acVals, out acCode, out acLen);

			var o = new MemoryStream();
			void Seg(int marker, params byte[][] parts)
			{
				int len = 2;
				foreach (byte[] p in parts) len += p.Length;
				o.Write(new byte[] { 0xFF, (byte)marker, (byte)(len >> 8), (byte)len }, 0, 4);
				foreach (byte[] p in parts) o.Write(p, 0, p.Length);
			}
			o.Write(new byte[] { 0xFF, 0xD8 }, 0, 2);
			Seg(0xE0, new byte[] { (byte)'J', (byte)'F', (byte)'I', (byte)'F', 0, 1, 1, 0, 0, 1, 0, 1, 0, 0 });
			byte[] dqt = new byte[65];
			for (int k = 0; k < 64; k++) dqt[k + 1] = (byte)q[zz[k]];
			Seg(0xDB, dqt);
			Seg(0xC0, new byte[] { 8, (byte)(h >> 8), (byte)h, (byte)(w >> 8), (byte)w, 3, 1, 0x11, 0, 2, 0x11, 0, 3, 0x11, 0 });
			Seg(0xC4, new byte[] { 0x00 }, dcBits, dcVals, new byte[] { 0x10 }, acBits, acVals);
			Seg(0xDA, new byte[] { 3, 1, 0x00, 2, 0x00, 3, 0x00, 0, 63, 0 });

			// Pass 2: the entropy-coded data, 0xFF bytes stuffed, the last byte padded with ones.
			int acc = 0, nbits = 0;
			void Put(int bits, int len)
			{
				for (int i = len - 1; i >= 0; i--)
				{
					acc = (acc << 1) | ((bits >> i) & 1);
					if (++nbits == 8) { o.WriteByte((byte)acc); if (acc == 0xFF) o.WriteByte(0); acc = 0; nbits = 0; }
				}
			}
			foreach (var t in tokens)
			{
				if (t.ac) Put(acCode[t.sym], acLen[t.sym]); else Put(dcCode[t.sym], dcLen[t.sym]);
				Put(t.val, t.len);
			}
			if (nbits > 0) Put(0x7F, 8 - nbits);
			o.Write(new byte[] { 0xFF, 0xD9 }, 0, 2);
			return o.ToArray();
		}

		/// <summary>A value as its size category and extra bits; the symbol is (run &lt;&lt; 4) | size.</summary>
		static void Add(List<(bool, int, int, int)> tokens, long[] freq, bool ac, int run, int value)
		{
			int abs = Math.Abs(value), size = 0;
			while (abs > 0) { size++; abs >>= 1; }
			int sym = (run << 4) | size;
			tokens.Add((ac, sym, value >= 0 ? value : value + (1 << size) - 1, size));
			freq[sym]++;
		}

		/// <summary>Huffman code lengths (at most 16) for the counts, as JPEG Annex K.2 makes them.</summary>
		static void Table(long[] counts, out byte[] bits16, out byte[] vals)
		{
			long[] freq = (long[])counts.Clone();
			freq[256] = 1;
			int[] size = new int[257], others = new int[257];
			for (int i = 0; i < 257; i++) others[i] = -1;
			while (true)
			{
				int c1 = -1, c2 = -1;
				for (int i = 0; i < 257; i++) if (freq[i] != 0 && (c1 < 0 || freq[i] <= freq[c1])) c1 = i;
				for (int i = 0; i < 257; i++) if (freq[i] != 0 && i != c1 && (c2 < 0 || freq[i] <= freq[c2])) c2 = i;
				if (c2 < 0) break;
				freq[c1] += freq[c2]; freq[c2] = 0;
				size[c1]++;
				while (others[c1] >= 0) { c1 = others[c1]; size[c1]++; }
				others[c1] = c2;
				size[c2]++;
				while (others[c2] >= 0) { c2 = others[c2]; size[c2]++; }
			}
			int[] bits = new int[33];
			for (int i = 0; i < 257; i++) if (size[i] > 0) bits[size[i]]++;
			for (int i = 32; i > 16; i--)
				while (bits[i] > 0)
				{
					int j = i - 2;
					while (bits[j] == 0) j--;
					bits[i] -= 2; bits[i - 1]++; bits[j + 1] += 2; bits[j]--;
				}
			int last = 16;
			while (bits[last] == 0) last--;
			bits[last]--;
			bits16 = new byte[16];
			for (int i = 1; i <= 16; i++) bits16[i - 1] = (byte)bits[i];
			var v = new List<byte>();
			for (int len = 1; len <= 32; len++) for (int s = 0; s < 256; s++) if (size[s] == len) v.Add((byte)s);
			vals = v.ToArray();
		}

		static void Codes(byte[] bits16, byte[] vals, out int[] code, out int[] len)
		{
			code = new int[256]; len = new int[256];
			int c = 0, k = 0;
			for (int l = 1; l <= 16; l++, c <<= 1)
				for (int i = 0; i < bits16[l - 1]; i++, k++) { code[vals[k]] = c++; len[vals[k]] = l; }
		}
	}
}
