using MUCore;
using PrilaTia;
using UnityEngine;

namespace PrilaTia.Story
{
    #region 移除状态

    /// <summary>
    /// 运动状态
    /// </summary>
    public enum EMoveState
    {
        /// <summary>
        /// 站立
        /// </summary>
        地面站立,

        /// <summary>
        /// 地面移动
        /// </summary>
        地面移动
    }

    #endregion

    /// <summary>
    /// 文字渐变方式
    /// </summary>
    public enum ETextFadeMode
    {
        /// <summary>
        /// AlphaAndSize is its own value, not Alpha and Size combined. The enum has no Flags
        /// attribute and its values run 0, 1, 2.
        /// </summary>
        Alpha,
        Size,
        AlphaAndSize
    }

    /// <summary>
    /// 表现类
    /// </summary>
    public interface IActorWithLuaEvent : IActorEvent
    {
        /// <summary>
        /// lua 逻辑表现管理器(与Root管理器 并列的存在),同一时刻只会存在一份。
        /// </summary>
        StoryActorWithLua ActorLuaOwner { get; }
    }
}
