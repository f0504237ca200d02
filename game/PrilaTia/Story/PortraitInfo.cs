namespace PrilaTia.Story
{
    /// <summary>
    /// 角色肖像
    /// </summary>
    public class PortraitInfo
    {
        public PortraitInfo()
        {
        }

        /// <summary>
        /// 角色资源名
        /// </summary>
        public string AssetName { get; set; }

        /// <summary>
        /// 角色名称
        /// </summary>
        public string CharacterName { get; set; }

        /// <summary>
        /// 脚底到头顶的距离
        /// </summary>
        public float BodyHeight { get; set; }

        /// <summary>
        /// 绘制区域长度
        /// </summary>
        public float PortraitLength { get; set; }

        /// <summary>
        /// 缩放比例
        /// </summary>
        public float Scale { get; set; }

        /// <summary>
        /// 偏移值
        /// </summary>
        public float OffsetX { get; set; }

        /// <summary>
        /// 旋转
        /// </summary>
        public float RotationX { get; set; }

        /// <summary>
        /// 旋转
        /// </summary>
        public float RotationY { get; set; }

        /// <summary>
        /// Scale and PortraitLength are 1 so that UpdatePreview gets a nonzero camera size; the
        /// other numbers stay at 0.
        /// </summary>
        public static PortraitInfo CreateDefault()
        {
            return new PortraitInfo()
            {
                AssetName = string.Empty,
                CharacterName = string.Empty,
                Scale = 1.0f,
                PortraitLength = 1.0f,
                BodyHeight = 2.0f,
            };
        }
    }
}
