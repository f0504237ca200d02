using PBmessage;

namespace Utils
{
    /// <summary>
    /// Raw message: an id plus its undecoded bytes. In a default-constructed struct, msgData is
    /// null.
    /// </summary>
    public struct SMsgData
    {
        public uint msgID;
        public byte[] msgData;
    }

    /// <summary>
    /// 连续滚动表结构
    /// </summary>
    internal struct SRollData
    {
        /// <summary>
        /// 间段时间
        /// </summary>
        public float fIntervalTime;

        /// <summary>
        /// 总时间
        /// </summary>
        public float fTotalTime;
        /// <summary>
        /// 内容
        /// </summary>
        public string strText;
    }
}
