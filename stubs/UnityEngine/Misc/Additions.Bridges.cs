// Unity stand-in: members the engine bridges need that the rest of the stand-in lacks: sound files (PCM .wav) load as AudioClips.
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public partial class AudioClip
	{
		[ModuleInitializer]
		internal static void AddWavLoader()
		{
			Resources.Loaders[".wav"] = (name, data, type) => FromWav(name, data);
		}

		/// <summary>A RIFF/WAVE file of 8- or 16-bit PCM as a clip; null for anything else.</summary>
		static AudioClip FromWav(string name, byte[] d)
		{
			if (d.Length < 12 || BitConverter.ToUInt32(d, 0) != 0x46464952 || BitConverter.ToUInt32(d, 8) != 0x45564157) return null;
			int channels = 0, rate = 0, bits = 0;
			for (int i = 12; i + 8 <= d.Length;)
			{
				string id = System.Text.Encoding.ASCII.GetString(d, i, 4);
				int size = BitConverter.ToInt32(d, i + 4), at = i + 8;
				if (id == "fmt " && BitConverter.ToUInt16(d, at) == 1)
				{
					channels = BitConverter.ToUInt16(d, at + 2);
					rate = BitConverter.ToInt32(d, at + 4);
					bits = BitConverter.ToUInt16(d, at + 14);
				}
				else if (id == "data" && channels > 0 && (bits == 8 || bits == 16))
				{
					int n = Math.Min(size, d.Length - at) / (bits / 8);
					if (n / channels == 0) return null;
					var pcm = new float[n / channels * channels];
					for (int k = 0; k < pcm.Length; k++)
						pcm[k] = bits == 8 ? (d[at + k] - 128) / 128f : BitConverter.ToInt16(d, at + 2 * k) / 32768f;
					AudioClip clip = Create(name, pcm.Length / channels, channels, rate, false);
					clip.SetData(pcm, 0);
					return clip;
				}
				i = at + size + (size & 1);
			}
			return null;
		}
	}
}
