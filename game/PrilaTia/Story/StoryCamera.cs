/*
 * Story camera component that owns a hidden, disabled Unity Camera holding the authored camera
 * pose and lens. While the story camera manager has attached a real game camera, OnUpdate copies
 * that pose and lens onto the real camera on each update. In Game mode it also nudges terrain
 * chunking as the camera moves. Loading can first request terrain along every camera-move path.
 * PrePlay sets the starting state either from the game camera or from the Start fields, and the
 * Start fields round-trip through JsonCamera.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PrilaTia.Story
{
    public class StoryCamera : StoryEntity3D
    {
        public float StartFieldOfView = 40;
        /// <summary>
        /// -1 is the default. PrePlay writes these values to the hidden camera, and OnUpdate
        /// forwards a clip plane to the real camera only when the hidden camera's value is above
        /// zero.
        /// </summary>
        public float StartFarClipPlane = -1,StartNearClipPlane = -1;

        public bool UseGameInitState = false;

        /// <summary>
        /// Vector3.zero means no previous position. Attach and Detach reset it, so the first
        /// Game-mode update afterwards always triggers a chunk update.
        /// </summary>
        Vector3 lastPosition = Vector3.zero;
        protected override bool OnLoadResource()
        {
            // The hidden camera is created only once and stays disabled, so it never renders. It
            // exists only as a transform and lens record for timelines to animate.
            if (dummyCamera == null)
            {
                dummyCamera = gameObject.AddComponent<Camera>();
                dummyCamera.enabled = false;
                dummyCamera.fieldOfView = StartFieldOfView;
                dummyCamera.farClipPlane = 2000;//摄像机远剪裁平面不能设太小，否则地块不显示
                dummyCamera.hideFlags |= HideFlags.HideInInspector;
                dummyCamera.transform.position = StartPosition;
                dummyCamera.transform.rotation = Quaternion.Euler(StartRotation);
            }

            if (OwnerStory.Config.NeedLoadTerrain)
            {
                LoadTerrainNearPath();
                // Returns whatever HasResourceLoaded holds now. LoadTerrainNearPath sets it to
                // true either immediately or from the terrain callback.
                return HasResourceLoaded;
            }

            return true;
        }

        private void LoadTerrainNearPath()
        {
            List<FTimeline> allCameraTimelines = StoryUtility.GetAllRelateTimeline(this);
            if (allCameraTimelines.Count == 0)
            {
                // With no related timelines nothing is requested, so loading is reported done at
                // once.
                HasResourceLoaded = true;
                return;
            }
            // Every node of every camera-move event on every related timeline is collected. For
            // example, two move events with 3 and 2 nodes give 5 positions.
            List<Vector3> allPath = new List<Vector3>();
            for (int i = 0; i < allCameraTimelines.Count; i++)
            {
                FTimeline tmp = allCameraTimelines[i];
                for (int j = 0; j < tmp.Tracks.Count; j++)
                {
                    FTrack track = tmp.Tracks[j];
                    for (int k = 0; k < track.Events.Count; k++)
                    {
                        ICameraMoveEvent move = track.Events[k] as ICameraMoveEvent;
                        if (move != null)
                        {
                            Vector3[] posArray = move.GetCameraPathNode();
                            if (posArray != null)
                            {
                                for (int m = 0; m < posArray.Length; m++)
                                {
                                    allPath.Add(posArray[m]);
                                }
                            }
                        }
                    }
                }
            }

            // With no path nodes, terrain is requested around StartPosition. If UseGameInitState
            // is set, the empty list is passed on unchanged.
            if (allPath.Count == 0 && !UseGameInitState)
            {
                allPath.Add(StartPosition);
            }

            MUEngine.MURoot.Scene.ShowTempTerrainAt(allPath, delegate
            {
                HasResourceLoaded = true;
            });
        }

        protected override void OnDestroyStoryComponent()
        {
            if (dummyCamera != null)
            {
                UnityEngine.Object.Destroy(dummyCamera);
                dummyCamera = null;
            }
        }

        protected override void OnUpdate()
        {
            if (dummyCamera != null && realCamera != null)
            {
                realCamera.Camera.transform.position = dummyCamera.transform.position;
                realCamera.Camera.transform.rotation = dummyCamera.transform.rotation;
                realCamera.Camera.fieldOfView = dummyCamera.fieldOfView;
                // Clip planes are forwarded only when they are above zero. Position, rotation and
                // field of view are always copied.
                if (dummyCamera.farClipPlane > 0)
                {
                    realCamera.Camera.farClipPlane = dummyCamera.farClipPlane;
                }
                if (dummyCamera.nearClipPlane > 0)
                {
                    realCamera.Camera.nearClipPlane = dummyCamera.nearClipPlane;
                }

                // 更新地形切片的位置。因为镜头是由摄像机驱动的，而不是角色。
                if (OwnerStory.Mode == EStoryMode.Game)
                {
                    UpdateLodPosition();
                }
            }
        }

        void UpdateLodPosition()
        {
            // 高品质的情况下，可能不需要更新地形切片
            if (StoryModule.ClientProxy.IsHighQuality && OwnerStory.Config.ForceShowAllLOD)
            {
                return;
            }
            // 只有在距离上一次位置有一点距离的情况下再更新
            if (lastPosition == Vector3.zero
                || FastGetDistance(lastPosition, realCamera.Camera.transform.position) > 10)
            {
                if (MUInstance.TerrainBhr != null)
                {
                    MUInstance.TerrainBhr.ChunkPositionUpdate();
                }
            }

            lastPosition = realCamera.Camera.transform.position;
        }

        /// <summary>
        /// Distance is |dx| + |dz|, and height is ignored. For example, from (0,5,0) to (6,50,5) it
        /// is 6 + 5 = 11, which passes the threshold of 10.
        /// </summary>
        float FastGetDistance(Vector3 pos1, Vector3 pos2)
        {
            float distance = 0;
            distance += Math.Abs(pos1.x - pos2.x);
            distance += Math.Abs(pos1.z - pos2.z);
            return distance;
        }

        public override Vector3 Position
        {
            // The getter reads the hidden camera and so needs OnLoadResource to have created it.
            // The setter updates both cameras right away instead of waiting for OnUpdate.
            get { return dummyCamera.transform.position; }
            set
            {
                if (dummyCamera != null)
                {
                    dummyCamera.transform.position = value;
                }
                if (realCamera != null)
                {
                    realCamera.Camera.transform.position = value;
                }
            }
        }

        public override Quaternion Rotation
        {
            get { return dummyCamera.transform.rotation; }
            set
            {
                if (dummyCamera != null)
                {
                    dummyCamera.transform.rotation = value;
                }
                if (realCamera != null)
                {
                    realCamera.Camera.transform.rotation = value;
                }
            }
        }
        Vector3 _rotaionVecto3;//! 避免欧拉临时变量
        public Vector3 RotationVector3
        {
            get
            {
                _rotaionVecto3 = MUUtility.FormatRotation(Rotation.eulerAngles);
                //! 欧拉角xyz值无法放回四元数，rotation会变化，格式化转向之前使用
                return _rotaionVecto3;
            }
            set
            {
                // The comparison is with the last value returned or set here, not the current
                // Rotation. If Rotation has changed through another setter since then, an equal
                // vector is still skipped.
                if (_rotaionVecto3 == value)
                    return;
                _rotaionVecto3 = value;
                Rotation = Quaternion.Euler(_rotaionVecto3);
            }
        }

        public Vector3 Forward
        {
            get { return dummyCamera.transform.forward; }
            set
            {
                // The hidden camera is written without a null check, unlike Position and Rotation.
                dummyCamera.transform.forward = value;
                if (realCamera != null)
                {
                    realCamera.Camera.transform.forward = value;
                }
            }
        }
        public Vector3 Right
        {
            get { return dummyCamera.transform.right; }
            set
            {
                dummyCamera.transform.right = value;
                if (realCamera != null)
                {
                    realCamera.Camera.transform.right = value;
                }
            }
        }
        public Vector3 Up
        {
            get { return dummyCamera.transform.up; }
            set
            {
                dummyCamera.transform.up = value;
                if (realCamera != null)
                {
                    realCamera.Camera.transform.up = value;
                }
            }
        }

        public float FieldOfView
        {
            get { return dummyCamera.fieldOfView; }
            // These lens setters touch only the hidden camera. OnUpdate carries them to the real
            // camera, with clip planes passed on only when positive.
            set { dummyCamera.fieldOfView = value; }
        }

        public float FarClipPlane
        {
            get { return dummyCamera.farClipPlane; }
            set { dummyCamera.farClipPlane = value; }
        }

        public float NearClipPlane
        {
            get { return dummyCamera.nearClipPlane; }
            set { dummyCamera.nearClipPlane = value; }
        }

        #region 实体相机
        private Camera dummyCamera;
        /// <summary>
        /// 关联的实体相机（真正的游戏摄像机）
        /// </summary>
        private MUEngine.IMUCamera realCamera;

        /// <summary>
        /// 设置关联的实体相机。当故事播放时会把游戏摄像机同步到此相机。
        /// </summary>
        /// <param name="muCamera"></param>
        public void AttachRealCamera(MUEngine.IMUCamera muCamera)
        {
            // Called by StoryCameraManager when this camera becomes the active one.
            realCamera = muCamera;
            lastPosition = Vector3.zero;
        }

        public void DetachRealCamera()
        {
            realCamera = null;
            lastPosition = Vector3.zero;
        }
        #endregion

        public override void PrePlay()
        {
            if(UseGameInitState)
            {
                // Assigning through Position and Rotation also moves an attached real camera at
                // once. The lens values reach it on the next OnUpdate.
                Position = MUEngine.MURoot.MUCamera.Position;
                Rotation = MUEngine.MURoot.MUCamera.Rotation;
                FieldOfView = MUEngine.MURoot.MUCamera.Camera.fieldOfView;
                FarClipPlane = MUEngine.MURoot.MUCamera.Camera.farClipPlane;
                NearClipPlane = MUEngine.MURoot.MUCamera.Camera.nearClipPlane;
            }
            else
            {
                Position = StartPosition;
                Rotation = Quaternion.Euler(StartRotation);
                FieldOfView = StartFieldOfView;
                FarClipPlane = StartFarClipPlane;
                NearClipPlane = StartNearClipPlane;
            } 
        }

        #region IStoryJsonSerializable
        protected override Type JsonType
        {
            get
            {
                return typeof(JsonCamera);
            }
        }

        protected override void OnSetValueToJsonComponent(JsonStoryComponent target)
        {
            base.OnSetValueToJsonComponent(target);
            (target as JsonCamera).StartPosition = this.StartPosition;
            (target as JsonCamera).StartRotation = this.StartRotation;
            (target as JsonCamera).StartFieldOfView = this.StartFieldOfView;
            (target as JsonCamera).StartFarClipPlane = this.StartFarClipPlane;
            (target as JsonCamera).StartNearClipPlane = this.StartNearClipPlane;
            (target as JsonCamera).UseGameInitState = this.UseGameInitState;
        }
        protected override void OnGetValueFromJsonEvent(JsonStoryComponent source)
        {
            base.OnGetValueFromJsonEvent(source);
            JsonCamera sourceCamera = source as JsonCamera;
            StartPosition = sourceCamera.StartPosition;
            StartRotation = sourceCamera.StartRotation;
            StartFieldOfView = sourceCamera.StartFieldOfView;
            StartFarClipPlane = sourceCamera.StartFarClipPlane;
            StartNearClipPlane = sourceCamera.StartNearClipPlane;
            UseGameInitState = sourceCamera.UseGameInitState;
        }

        #endregion

        public override string DefaultName
        {
            get
            {
                return "摄像机";
            }
        }
    }
}
