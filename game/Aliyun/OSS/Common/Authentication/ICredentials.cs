namespace Aliyun.OSS.Common.Authentication
{
    /// <summary>
    /// Key pair plus a security token that matters when UseToken is true; IRequestSigner.Sign takes
    /// one.
    /// </summary>
    public interface ICredentials
    {
        /// <summary>
        /// Gets the access key id
        /// </summary>
        string AccessKeyId { get; }

        /// <summary>
        /// Gets the access key secret
        /// </summary>
        string AccessKeySecret { get; }

        /// <summary>
        /// When using security token in STS mode, we must return the Secrity token acquired from STS
        /// </summary>
        string SecurityToken { get; }

        /// <summary>
        /// True for sts, false for not sts
        /// </summary>
        bool UseToken { get; }
    }
}
