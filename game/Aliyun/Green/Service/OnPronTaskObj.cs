/*
 * Delegate type that passes a file name and a returned string.
 */
namespace Aliyun.Green.Service
{
    public delegate void OnPronTaskObj(string filename, string retStr);
}
