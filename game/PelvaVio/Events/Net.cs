 using Utils;

//definitions of events structures
namespace PelvaVio.Events
{
	/// <summary>
	/// Static fields, so whatever is assigned outlives any single connection.
	/// </summary>
	internal static class Net
	{
		/// <summary>
		/// 连接成功
		/// </summary>
		public static SafeAction OnConnect;
		/// <summary>
		/// 断开连接
		/// </summary>
		public static SafeAction OnClose;
	}
}
