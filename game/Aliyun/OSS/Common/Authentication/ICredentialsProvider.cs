namespace Aliyun.OSS.Common.Authentication
{
    /// <summary>
    /// Provider of AccessKeyId, AccessKeySecret and security token.
    /// </summary>
    public interface ICredentialsProvider
    {
        /// <summary>
        /// Sets AccessKeyId, AccessKeySecret, and security token
        /// </summary>
        /// <param name="creds">AccessKeyId, AccessKeySecret, and security token</param>
        void SetCredentials(ICredentials creds);

        /// <summary>
        /// Gets AccessKeyId, AccessKeySecret and security token
        /// </summary>
        /// <returns>AccessKeyId, AccessKeySecret and security token</returns>
        ICredentials GetCredentials();
    }
}
