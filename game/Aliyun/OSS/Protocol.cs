namespace Aliyun.OSS
{
    using Aliyun.OSS.Util;

    /// <summary>
    /// Communication protocol type
    /// </summary>
    public enum Protocol
    {
        /// <summary>
        /// HTTP communication protocol
        /// </summary>
        [StringValue("http")]
        Http,

        /// <summary>
        /// HTTPS communication protocol (SSL support)
        /// </summary>
        [StringValue("https")]
        Https
    }
}
