namespace Aliyun.OSS.Util
{
    /// <summary>
    /// Represents an method which doesn't have any return value
    /// </summary>
    public delegate void OssAction();

    /// <summary>
    /// Represents a method which has an input parameter and doesn't have any return value
    /// </summary>
    /// <typeparam name="T">Method parameter type</typeparam>
    /// <param name="obj">Method parameter object</param>
    public delegate void OssAction<in T>(T obj);
}
