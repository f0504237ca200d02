namespace Aliyun.OSS
{
    /// <summary>
    ///  Permission enumeration
    /// </summary>
    public enum Permission
    {
        /// <summary>
        /// Read is zero, so an unset Permission value means Read.
        /// </summary>
        Read, // Read
        FullControl  // Full control
    }
}
