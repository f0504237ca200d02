namespace Aliyun.OSS
{
    /// <summary>
    /// Matching mode enumeration
    /// </summary>
    public enum MatchMode
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// Exact
        /// </summary>
        Exact,

        /// <summary>
        /// Start With Mode
        /// </summary>
        StartWith,

        /// <summary>
        /// Mantching code is within the matching range
        /// </summary>
        Range
    }
}
