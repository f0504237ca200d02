namespace ProtoBuf
{
    /// <summary>
    /// Indicates how the length of each object written to a stream is indicated
    /// </summary>
    public enum PrefixStyle
    {
        /// <summary>
        /// There is no delimiter between objects, and the end of the stream is considered end of data
        /// </summary>
        None = 0,
        /// <summary>
        /// Objects are serialized using base-128 encoding to indicate the length
        /// </summary>
        Base128 = 1,
        /// <summary>
        /// Objects are serialized using a little-endian 32-bit indicator
        /// </summary>
        Fixed32 = 2,
        /// <summary>
        /// Objects are serialized using a big-endian 32-bit indicator
        /// </summary>
        Fixed32BigEndian = 3
    }
}
