namespace Aliyun.OSS.Util
{
    /// <summary>
    /// Represents a method which has an input parameter and has object type of return value
    /// </summary>
    /// <typeparam name="T">Parameter type of input</typeparam>
    /// <typeparam name="TResult">Return value type</typeparam>
    /// <param name="arg">Method parameter</param>
    /// <returns>Return the specific type of object</returns>
    public delegate TResult OssFunc<in T, out TResult>(T arg);
}
