using System;
using System.Collections.Generic;
using System.Reflection;

namespace YIMEngine
{
    /// <summary>
    /// 用户性别
    /// </summary>
    public enum IMUserSex
    {
        /// <summary>
        /// SEX_UNKNOWN is 0, so an IMUserSex field left unset already reads as unknown.
        /// </summary>
        SEX_UNKNOWN = 0, /**<未知性别 */
        SEX_MALE    = 1, /**<男>*/
        SEX_FEMALE  = 2, /**<女>*/
    };


    /// <summary>
    /// 定义语音识别的语言
    /// </summary>
    public enum SpeechLanguage
    {
        SPEECHLANG_MANDARIN    = 0, /**<普通话 */
        SPEECHLANG_YUEYU       = 1, /**<粤语 */
        SPEECHLANG_SICHUAN     = 2, /**<四川话 */
        SPEECHLANG_HENAN       = 3, /**<河南话 */
        SPEECHLANG_ENGLISH     = 4, /**<English */
        SPEECHLANG_TRADITIONAL = 5, /**<繁体中文 */
    };

    /// <summary>
    /// 用户声音采样率
    /// </summary>
    public enum SampleRateType
    {
        /// <summary>
        /// These are ordinal codes 0 to 4, not rates: SAMPLERATE_44_1 is 3 and stands for 44.1K, so
        /// never pass the value where a frequency in hertz is expected.
        /// </summary>
        SAMPLERATE_8    = 0, /**<8K采样 */
        SAMPLERATE_16   = 1, /**<16K采样 */
        SAMPLERATE_32   = 2, /**<32K采样 */
        SAMPLERATE_44_1 = 3, /**<44.1K采样 */
        SAMPLERATE_48   = 4, /**<48K采样*/
    };

    /// <summary>
    /// 用户状态
    /// </summary>
    public enum UserStatus
    {
        /// <summary>
        /// ONLINE is 0, so a UserStatus field left unset reads as online rather than offline.
        /// </summary>
        STATUS_ONLINE    = 0, /**<在线状态 */
        STATUS_OFFLINE   = 1, /**<离线状态 */
        STATUS_INVISIBLE = 2, /**<隐身状态 */
    };
	
    /// <summary>
    /// 登陆回调接口
    /// </summary>
    public interface LoginListen
    {
        /// <summary>
        /// 登陆频道请求结果
        /// </summary>
        /// <param name="errorcode">错误码,0表示成功，其他失败</param>
        /// <param name="strYouMeID">由YOUME分配的用户ID</param>
        void OnLogin( ErrorCode errorcode, string strYouMeID );

        /// <summary>
        /// 发送登陆请求之后调用登出，此回调表示登陆请求取消
        /// </summary>
        void OnLogout( );

        /// <summary>
        /// 被踢下线
        /// </summary>
        void OnKickOff();
    }
	
    /// <summary>
    /// 位置变更及搜索回调接口
    /// </summary>
    public interface LocationListen
    {
        /// <summary>
		/// 更新地理位置结果通知
        /// </summary>
        /// <param name="errorcode">错误码,0表示成功，其他失败</param>
        /// <param name="location">最近更新的地理位置</param>
        void OnUpdateLocation( ErrorCode errorcode, GeographyLocation location );
        /// <summary>
        /// 搜索附近的人结果通知
        /// </summary>
        /// <param name="errorcode">错误码,0表示成功，其他失败</param>
        /// <param name="neighbourList">搜索到的附近的人列表</param>
        /// <param name="startDistance">搜索范围起始距离</param>
        /// <param name="endDistance">搜索范围结束距离</param>
        void OnGetNearbyObjects( ErrorCode errorcode, List<RelativeLocation> neighbourList, uint startDistance, uint endDistance );
        /// <summary>
        /// 计算距离通知
        /// </summary>
        /// <param name="errorcode">错误码,0表示成功，其他失败</param>
        /// <param name="userID">计算距离的用户ID</param>
        /// <param name="distance">距离，单位米（ERRORCODE_LBS_CALCDISTANCE_ERROR表示计算距离失败）</param>
        void OnGetDistance( ErrorCode errorcode, string userID, uint distance );
    }
	
    /// <summary>
    /// 通知功能相关回调接口
    /// </summary>
    public interface NoticeListen
    {
        /// <summary>
        /// 接收到通知
        /// </summary>
        /// <param name="notice">接收到的通知</param>
       void OnRecvNotice( Notice notice );
        /// <summary>
        /// 收到通知取消的指令
        /// </summary>
        /// <param name="noticeID">取消的通知ID</param>
        /// <param name="channelID">取消的通知所属频道</param>
        void OnCancelNotice( ulong noticeID, string channelID );
    }
	
    /// <summary>
    /// 断网重连通知回调接口
    /// </summary>
    public interface ReconnectListen
    {
       /// <summary>
       /// 开始重连
       /// </summary>
       void OnStartReconnect();
       /// <summary>
       /// 返回重连结果
       /// </summary>
       /// <param name="result">重连结果，0表示成功，其他失败</param>
       void OnRecvReconnectResult( ReconnectResult result );
    }

    // 重连结果回调现有三种情况：
    // RECONNECTRESULT_SUCCESS: 成功
    // RECONNECTRESULT_FAIL_AGAIN: 重连失败，可以尝试再次重连
    // RECONNECTRESULT_FAIL: 重连失败，不能再次重连，需要重新登录
    public enum ReconnectResult
    {
       /// <summary>
       /// Only RECONNECTRESULT_SUCCESS is 0; a check that treats any nonzero result as failure
       /// counts both FAIL_AGAIN and FAIL as failed.
       /// </summary>
       RECONNECTRESULT_SUCCESS = 0,
       RECONNECTRESULT_FAIL_AGAIN = 1,
       RECONNECTRESULT_FAIL = 2,
    }

    /// <summary>
    /// Info is held as the MemberInfo base type; IsField records which member kind it is, so
    /// readers pick field or property access to match.
    /// </summary>
    internal struct PropertyMetadata
    {
        public MemberInfo Info;
        public bool IsField;
        public Type Type;
    }
	
	/// <summary>
	/// Both delegates can be named ImporterFunc because C# tells them apart by generic arity; this
	/// one takes and returns untyped object values and stays internal.
	/// </summary>
	internal delegate object ImporterFunc (object input);
	public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
	public delegate IJsonWrapper WrapperFactory();
}
