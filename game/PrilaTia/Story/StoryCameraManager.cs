/*
 * Singleton that decides which StoryCamera drives the game camera during a story. Activation
 * events go to the front of a list, and the front entry's camera is made active. Deactivating
 * removes the event and falls back to the new front. For example, enabling A then B gives [B, A]
 * with B active, and disabling B switches to A. Disabling A then leaves an empty list, with A
 * still attached until AfterPlayStory detaches it, clears the list and restores the camera state
 * captured in PrePlayStory.
 */
using System.Collections.Generic;
using MUEngine;

namespace PrilaTia.Story
{
    public class StoryCameraManager : IStorySubManager
    {
        #region Instance
        public static StoryCameraManager Instance { get; private set; }
        static StoryCameraManager()
        {
            Instance = new StoryCameraManager();
        }
        private StoryCameraManager()
        {
            
        }
        #endregion

        public StoryCamera ActiveCamera { get; private set; }
        public MUCameraState InitCameraState { get; private set; }

        #region 管理器切换故事镜头
        List<FCameraActivateEvent> cameraQueue = new List<FCameraActivateEvent>();
        public void EnableStoryCamera(FCameraActivateEvent cameraEvent)
        {
            // 最新启用的相机将在最前面
            cameraQueue.Insert(0, cameraEvent);
            ChangeCamera(cameraEvent.Camera);
        }

        public void DisableStoryCamera(FCameraActivateEvent cameraEvent)
        {
            cameraQueue.Remove(cameraEvent);
            if (cameraQueue.Count > 0)
            {
                // When the list becomes empty, the camera is left as it is.
                ChangeCamera(cameraQueue[0].Camera);
            }
        }
        #endregion

        public void PrePlayStory(MUStory story)
        {
            InitCameraState = new MUCameraState(MURoot.MUCamera);
        }

        public void AfterPlayStory(MUStory story)
        {
            if (ActiveCamera != null)
            {
                ActiveCamera.DetachRealCamera();
            }
            ActiveCamera = null;
            cameraQueue.Clear();
            // InitCameraState comes from PrePlayStory, so that method must have run first.
            InitCameraState.Restore(MURoot.MUCamera);
        }

        void ChangeCamera(StoryCamera newCamera)
        {
            // Switching to the camera that is already active does nothing. Passing null detaches
            // the current camera and leaves none active.
            if (newCamera == ActiveCamera)
            {
                return;
            }

            if (ActiveCamera != null)
            {
                // 退出故事镜头
                DetachGameCamera(MURoot.MUCamera, ActiveCamera);
            }
            if (newCamera != null)
            {
                // 使用新的故事镜头
                AttachToStoryCamera(MURoot.MUCamera, newCamera);
            }
            ActiveCamera = newCamera;
        }

        // 实体游戏摄像机使用故事镜头
        void AttachToStoryCamera(IMUCamera gameCamera, StoryCamera storyCamera)
        {
            // 摄像机切换需要摄像机控制禁用
            gameCamera.EnableControl = false;
            // The game camera is snapped to the story pose before the story camera takes over its
            // per-update sync.
            gameCamera.Camera.transform.position = storyCamera.Position;
            gameCamera.Camera.transform.rotation = storyCamera.Rotation;
            storyCamera.AttachRealCamera(gameCamera);
        }

        // 实体游戏摄像机退出故事镜头
        void DetachGameCamera(IMUCamera gameCamera, StoryCamera storyCamera)
        {
            gameCamera.EnableControl = true;
            storyCamera.DetachRealCamera();
        }
    }
}
