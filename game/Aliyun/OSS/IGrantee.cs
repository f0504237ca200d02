namespace Aliyun.OSS
{
    /// <summary>
    /// Grantee interface
    /// </summary>
    public interface IGrantee
    {
        /// <summary>
        /// Gets and sets group identifier
        /// </summary>
        string Identifier { get; set; }
    }
}
