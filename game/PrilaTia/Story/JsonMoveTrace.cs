/*
 * Movement path data as an ordered list of JsonTraceNode points. Each point can have curve control
 * points for entering and leaving it. These types derive from nothing shown here and carry no
 * frame number, easing or conversion members, unlike the keyframe types.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    public class JsonMoveTrace
    {
        public List<JsonTraceNode> TraceNodes { get; set; }

        /// <summary>
        /// The path starts as an empty list rather than null.
        /// </summary>
        public JsonMoveTrace()
        {
            TraceNodes = new List<JsonTraceNode>();
        }
    }

    /// <summary>
    /// Pairs each control point with a flag: EnterPosition with HasEnter and LeavePosition with
    /// HasLeave.
    /// </summary>
    public class JsonTraceNode
    {
        /// <summary>
        /// 轨迹点3d坐标
        /// </summary>
        public Vector3 Position { get; set; }

        /// <summary>
        /// 曲线插值到轨迹点时的3d控制点坐标
        /// </summary>
        public Vector3 EnterPosition { get; set; }

        /// <summary>
        /// 插值插值到轨迹点时是否按照曲线插值
        /// </summary>
        public bool HasEnter { get; set; }

        /// <summary>
        /// 插值出轨迹点时第二段插值的3d控制点坐标
        /// </summary>
        public Vector3 LeavePosition { get; set; }

        /// <summary>
        /// 插值出轨迹点时第二段插值是否按照曲线插值
        /// </summary>
        public bool HasLeave { get; set; }
    }
}
