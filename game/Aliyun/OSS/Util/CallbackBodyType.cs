/*
 * Callback body formats, each tagged through StringValue with a MIME content type.
 */
namespace Aliyun.OSS.Util
{
    public enum CallbackBodyType
    {
        [StringValue("application/x-www-form-urlencoded")]
        Url,
        [StringValue("application/json")]
        Json
    }
}
