namespace Aliyun.OSS.Helper
{
    /// <summary>
    /// Interface of serializer
    /// </summary>
    internal interface IRequestSerializer<in TInput, out TOutput>
    {
        /// <summary>
        /// Variance lets this accept narrower inputs and return broader declared outputs.
        /// </summary>
        TOutput Serialize(TInput input);
    }
}
