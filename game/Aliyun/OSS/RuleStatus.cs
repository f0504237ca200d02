namespace Aliyun.OSS
{
    /// <summary>
    ///  Rule status
    /// </summary>
    public enum RuleStatus
    {
        /// <summary>
        /// Enabled is zero, so a default-initialized RuleStatus reads as Enabled.
        /// </summary>
        Enabled,  // Enabled
        Disabled  // Disabled
    }
}
