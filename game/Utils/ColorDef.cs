namespace Utils
{
    /// <summary>
    /// 颜色枚举值
    /// </summary>
    internal enum ColorDef
    {
        /// <summary>
        /// 颜色红（16729413）
        /// </summary>
        COLOR_RED = 16729413,

        /// <summary>
        /// 颜色绿（10354501）
        /// </summary>
        COLOR_GREEN = 10354501,

        /// <summary>
        /// 颜色绿（2555727）
        /// </summary>
        COLOR_GREEN_GENERAL = 2555727,

        /// <summary>
        /// 颜色蓝（10329599）
        /// </summary>
        COLOR_BLUE = 10329599,

        /// <summary>
        /// 颜色蓝（2684927）
        /// </summary>
        COLOR_BLUE_GENERAL = 2684927,

        /// <summary>
        /// 品质紫（13977087）
        /// </summary>
        COLOR_PURPLE = 13977087,
        /// <summary>
        /// 品质紫（15954687）
        /// </summary>
        COLOR_PURPLE_GENERAL = 15954687,

        /// <summary>
        /// 颜色黄（12541440）
        /// </summary>
        COLOR_YELLOW = 12541440,

        /// <summary>
        /// 颜色灰（6447714）
        /// </summary>
        COLOR_GRAY = 6447714,

        /// <summary>
        /// 颜色白（16777215）
        /// </summary>
        COLOR_WHITE = 16777215,

        /// <summary>
        /// 颜色黑（0）
        /// </summary>
        COLOR_BLACK = 0,

        /// <summary>
        /// 颜色橙（16750661）
        /// </summary>
        COLOR_ORANGE = 16750661,
        /// <summary>
        /// VIP绿（1091328）
        /// </summary>
        COLOR_VIPGREEN = 1091328,

    }
}
