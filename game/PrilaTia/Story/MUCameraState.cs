/*
 * Takes a snapshot of a story camera's placement and lens settings so they can be put back later.
 * The constructor reads position, rotation, field of view and both clip planes from the wrapped
 * Unity camera. Restore writes back only the three lens values. It then hands camera control back,
 * and before that asks the playing story, if there is one, to set its final camera state.
 */
using MUEngine;
using UnityEngine;

namespace PrilaTia.Story
{
    public class MUCameraState
    {
        /// <summary>
        /// 摄像机的位置
        /// </summary>
        public Vector3 Position { get; private set; }

        /// <summary>
        /// 摄像机的角度
        /// </summary>
        public Quaternion Rotation { get; private set; }

        /// <summary>
        /// 摄像机视图
        /// </summary>
        public float FieldOfView { get; private set; }

        /// <summary>
        /// 摄像机的最远距离
        /// </summary>
        public float FarClipPlane { get; private set; }

        /// <summary>
        /// 摄像机的最近距离
        /// </summary>
        public float NearClipPlane { get; private set; }

        /// <summary>
        /// 保存摄像机的状态
        /// </summary>
        /// <param name="muCamera">剧情摄像机</param>
        public MUCameraState(IMUCamera muCamera)
        {
            // Stores world-space values, not local ones. Position and Rotation are exposed
            // read-only and Restore does not write them.
            Position = muCamera.Camera.transform.position;
            Rotation = muCamera.Camera.transform.rotation;

            FieldOfView = muCamera.Camera.fieldOfView;
            FarClipPlane = muCamera.Camera.farClipPlane;
            NearClipPlane = muCamera.Camera.nearClipPlane;
        }

        /// <summary>
        /// 恢复摄像机的状态
        /// </summary>
        /// <param name="muCamera">剧情摄像机</param>
        public void Restore(IMUCamera muCamera)
        {
            // Restore can be called any number of times on one snapshot, because the stored values
            // never change after construction.
            muCamera.Camera.fieldOfView = FieldOfView;
            muCamera.Camera.farClipPlane = FarClipPlane;
            muCamera.Camera.nearClipPlane = NearClipPlane;
            // With no story playing, this step is skipped and control is still re-enabled below.
            if(StoryModule.PlayingStory != null)
                StoryModule.PlayingStory.Config.SetCameraControlToFinalState();
            MURoot.MUCamera.EnableControl = true;
        }
    }
}
