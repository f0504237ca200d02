namespace Aliyun.OSS
{
    /// <summary>
    /// Http method used when signing a request
    /// </summary>
    public enum SignHttpMethod
    {
        /// <summary>
        /// Members share HttpMethod's first five values; Options has no counterpart here.
        /// </summary>
        Get,
        Delete,
        Head,
        Post,
        Put
    }
}
