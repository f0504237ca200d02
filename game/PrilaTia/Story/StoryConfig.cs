/*
 * Describes one story to play: its ID and .story name, playback options, in and out transition
 * settings and an optional hero placement. The constructor supplies defaults. StoryModule reads
 * Name to find the asset and copies ID onto the built story. It also drives StoryTransition from
 * the transition fields and sets IsSkipped or IsAborted when a skip or abort arrives before
 * loading ends. The virtual members let a subclass change terrain needs and the camera hand-off.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class StoryConfig : JsonObject
    {
        /// <summary>
        /// 剧情ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 剧情（.story）名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 播放参数
        /// </summary>
        public string PlaybackParams { get; set; }

        /// <summary>
        /// 强制显示所有LOD
        /// </summary>
        public bool ForceShowAllLOD { get; set; }

        /// <summary>
        /// 需要加载地形
        /// </summary>
        public virtual bool NeedLoadTerrain { get { return false; } }

        /// <summary>
        /// 是否被用户跳过
        /// </summary>
        public bool IsSkipped { get; internal set; }

        /// <summary>
        /// 是否被用户中断网游中的剧情
        /// </summary>
        public bool IsAborted { get; internal set; }

        #region Transition

        /// <summary>
        /// Cast to ECameraCutToEffect when StoryModule creates the in-transition, and defaults to
        /// 1. TransitionInTime is passed to StartTransit as the transition time, with a delay of 0.
        /// </summary>
        public int TransitionInEffect { get; set; }

        public float TransitionInTime { get; set; }

        /// <summary>
        /// Compared with ECameraCutToEffect.Crossfade when the story finishes: a crossfade with
        /// TransitionOutTime above 0 captures a screenshot before teardown. TransitionOutTime and
        /// TransitionOutDelayTime then go to the out-transition, defaulting to 2 and 0.
        /// </summary>
        public int TransitionOutEffect { get; set; }

        public float TransitionOutTime { get; set; }

        public float TransitionOutDelayTime { get; set; }

        #endregion

        #region Hero

        /// <summary>
        /// 设置主角位置
        /// </summary>
        public bool SetHeroPos { get; set; }

        /// <summary>
        /// 主角位置
        /// </summary>
        public Vector3 HeroPos { get; set; }

        /// <summary>
        /// 主角朝向（360度）
        /// </summary>
        public float HeroDir { get; set; }

        #endregion

        /// <summary>
        /// Name and PlaybackParams start as empty strings, not null, so StoryModule's TrimStart and
        /// TrimEnd on Name do not throw for an unset name. HeroDir starts at -1.
        /// </summary>
        public StoryConfig()
        {
            ID = 0;
            Name = string.Empty;
            PlaybackParams = string.Empty;
            ForceShowAllLOD = false;
            HeroDir = -1f;
            TransitionInEffect = 1;
            TransitionInTime = 0.5f;
            TransitionOutEffect = 1;
            TransitionOutTime = 2f;
            TransitionOutDelayTime = 0f;
        }

        #region Camera

        /// <summary>
        /// 获取剧情播放完成后摄像机的最终状态
        /// </summary>
        /// <param name="finalPosition">摄像机的最终位置</param>
        /// <param name="finalRotation">摄像机的最终旋转（欧拉角）</param>
        public virtual bool GetCameraFinalState(out Vector3 finalPosition, out Vector3 finalRotation)
        {
            // The base version reports the state held in
            // StoryCameraManager.Instance.InitCameraState as the final state. With no state
            // recorded it returns false and zero vectors. Otherwise the quaternion rotation is
            // returned as Unity Euler angles in degrees.
            MUCameraState cameraState = StoryCameraManager.Instance.InitCameraState;
            if (cameraState == null)
            {
                finalPosition = Vector3.zero;
                finalRotation = Vector3.zero;
                return false;
            }
            finalPosition = cameraState.Position;
            finalRotation = cameraState.Rotation.eulerAngles;
            return true;
        }

        /// <summary>
        /// 将摄像机的控制权交还给摄像机状态机. 该方法被调用时，摄像机状态机的状态被设置为指定的状态.
        /// </summary>
        public virtual void SetCameraControlToFinalState()
        {
        }

        #endregion
    }
}
