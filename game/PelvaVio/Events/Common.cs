/*
 * Shared static SafeAction hooks: one without arguments, and one carrying a uint and a string.
 */
using Utils;

namespace PelvaVio.Events
{
    public static class Common
    {
        //一般事件
        /// <summary>
        /// 帧尾执行事件
        /// </summary>
        public static SafeAction NextFrameExecute;

        public static SafeAction<uint, string> SendEventToLua;
    }
   
}
