namespace ProtoBuf
{
    /// <summary>
    /// How to encode an object
    /// </summary>
    public enum DataFormat
    {
        /// <summary>
        /// The default encoding for the type
        /// </summary>
        Default = 0,
        /// <summary>
        /// ZigZag encoded data
        /// </summary>
        ZigZag = 1,
        /// <summary>
        /// Two's complement encoded data
        /// </summary>
        TwosComplement = 2,
        /// <summary>
        /// Fixed-size encoded data
        /// </summary>
        FixedSize = 3,
        /// <summary>
        /// Group-delimited encoded data
        /// </summary>
        Group = 4
    }
}
