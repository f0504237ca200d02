using Utils;

namespace PelvaVio.Functions
{
    /// <summary>
    /// 网络
    /// </summary>
    internal static class Net
    {
        /// <summary>Raised first when the game drops its connection to go back to login.</summary>
        public static SafeAction Disconnect;
        /// <summary>Raised when the game goes back to login (Main resets everything then).</summary>
        public static SafeAction ReturnToLogin;
    }
}
