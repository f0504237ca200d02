namespace Aliyun.OSS.Transform
{
    /// <summary>
    /// Interface of deserialzier for stream
    /// </summary>
    internal interface IDeserializer<in TInput, out TOutput>
    {
        /// <summary>
        /// Deserializes xmlStream into object
        /// </summary>
        /// <param name="xmlStream">XML stream</param>
        /// <returns>Object what has been deserialized</returns>
        TOutput Deserialize(TInput xmlStream);
    }
}
