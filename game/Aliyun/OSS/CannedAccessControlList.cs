namespace Aliyun.OSS
{
    using Aliyun.OSS.Util;

    /// <summary>
    /// ACL enumeration
    /// </summary>
    public enum CannedAccessControlList
    {
        /// <summary>
        /// Identify the bucket's acl is private
        /// </summary>
        [StringValue("private")]
        Private,

        /// <summary>
        /// Identify the bucket's acl is public-read
        /// </summary>
        [StringValue("public-read")]
        PublicRead,

        /// <summary>
        /// Identify the bucket's acl is public-read-write
        /// </summary>
        [StringValue("public-read-write")]
        PublicReadWrite,

        /// <summary>
        /// Identify the bucket's acl is defalt,means keep the bucket's acl
        /// </summary>
        [StringValue("default")]
        Default
    }
}
