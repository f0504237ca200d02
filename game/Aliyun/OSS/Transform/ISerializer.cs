namespace Aliyun.OSS.Transform
{
    /// <summary>
    /// Interface that will serialize an input object to output form
    /// </summary>
    internal interface ISerializer<in TInput, out TOutput>
    {
        /// <summary>
        /// Serializes an object into XML string
        /// </summary>
        /// <param name="input">Input object to serialize</param>
        /// <returns>XML string</returns>
        TOutput Serialize(TInput input);
    }
}
