using UnityEngine;

namespace PelvaVio
{
    class AudioUtil
    {
        public AudioUtil()
        {
        }

        /// <summary>
        /// Produces a mono 44.1 kHz clip with one sample per 4 input bytes.
        /// </summary>
        public static AudioClip CreateAudioFromBytes(byte[] data)
        {
            float[] tdt = ConvertByteToFloat(data);

            AudioClip MyAC = AudioClip.Create("Sound", tdt.Length, 1, 44100, false, false);

            MyAC.SetData(tdt, 0);
            return MyAC;
        }

        private static float[] ConvertByteToFloat(byte[] bytes)
        {
            float[] floatArr = new float[bytes.Length / 4];

            for (int i = 0; i < floatArr.Length; i++)
            {
                // On little-endian hosts each 4-byte group of the caller's array is reversed in
                // place. The input is therefore read as big-endian 32-bit integers and stays reordered
                // afterwards.
                if (System.BitConverter.IsLittleEndian)
                    System.Array.Reverse(bytes, i * 4, 4);
                floatArr[i] = System.BitConverter.ToInt32(bytes, i * 4) / (float)0x80000000;
            }
            return floatArr;
        }
    }
}
