namespace Aliyun.OSS.Common.Communication
{
    using System;

    /// <summary>
    /// Interface of service client which is used to send request and receive response
    /// </summary>
    internal interface IServiceClient
    {
        /// <summary>
        /// Sends request to specific OSS service
        /// </summary>
        /// <param name="request">Representing the request to be sent</param>
        /// <param name="context">Executing context</param>
        /// <returns> Representing the service's response </returns>
        ServiceResponse Send(ServiceRequest request, ExecutionContext context);

        /// <summary>
        /// Begins send request in a non-blocking way
        /// </summary>
        /// <param name="request">Representing the request to be sent</param>
        /// <param name="context">Executing context</param>
        /// <param name="callback">Callback delegate</param>
        /// <param name="state">User defined object</param>
        /// <returns>An asynchronous request</returns>
        IAsyncResult BeginSend(ServiceRequest request, ExecutionContext context, AsyncCallback callback, object state);

        /// <summary>
        /// Ends the asynchronous operation
        /// </summary>
        /// <param name="asyncResult">An asynchronous result</param>
        /// <returns>An asynchronous request instance</returns>
        ServiceResponse EndSend(IAsyncResult asyncResult);
    }
}
