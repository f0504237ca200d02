/*
 * Holds one snapshot: a scene name, four float readings and two byte arrays, with no behavior.
 */
using System;

namespace ProfilerDataNS
{
    /// <summary>
    /// Lets serializers that honor this attribute write out the public fields.
    /// </summary>
    [Serializable]
    public class ProfilerData
    {
        public string sceneName;
        public float fps;
        public float memory;
        public float battery;
        public float temperature;
        public byte[] screenTexByte;
        public byte[] profileByte;
    }
}
