namespace Aliyun.OSS.Common.Handlers
{
    using Aliyun.OSS.Common.Communication;
    
    /// <summary>
    /// Interface of response handler which is used to handle response
    /// </summary>
    internal interface IResponseHandler
    {
        /// <summary>
        /// Handles the response
        /// </summary>
        /// <param name="response">Response to be handled</param>
        void Handle(ServiceResponse response);
    }
}
