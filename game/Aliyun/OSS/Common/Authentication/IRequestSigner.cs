namespace Aliyun.OSS.Common.Authentication
{
    using Aliyun.OSS.Common.Communication;

    /// <summary>
    /// Abstraction of request signer. The implementation
    /// must be thread safe.
    /// Modify all request to be sent so that they
    /// can be validated by OSS service.
    /// </summary>
    internal interface IRequestSigner
    {
        /// <summary>
        /// Modify all request to be sent so that they can be 
        /// validated by OSS service.  
        /// </summary>
        /// <param name="request">To sign http request</param>
        /// <param name="credentials">AccessKeyId, AccessKeySecret and security token</param>
        void Sign(ServiceRequest request, ICredentials credentials);
    }
}
