namespace Aliyun.OSS.Helper
{
    /// <summary>
    /// ResponseHandler interface
    /// </summary>
    public interface IResponseHandler<TResult, TFrom>
    {
        /// <summary>
        /// Type parameters are invariant here, so both types must match exactly.
        /// </summary>
        TResult Handle(TFrom from);
    }
}
