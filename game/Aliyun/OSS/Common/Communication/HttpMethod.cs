namespace Aliyun.OSS.Common.Communication
{
    /// <summary>
    /// Http method enum
    /// </summary>
    internal enum HttpMethod
    {
        Get,
        Delete,
        Head,
        Post,
        Put,
        /// <summary>
        /// Options is 5; Get through Put match SignHttpMethod's values.
        /// </summary>
        Options
    }
}
