/*
 * Task status values; WaitForRun shares Init's value, so the two compare equal.
 */
namespace Aliyun.OSS.Helper
{
    public enum OssTaskStatus
    {
        Init,
        Running,
        Callback,
        Done,
        Aborted,
        WaitForRun = Init,
    }
}
