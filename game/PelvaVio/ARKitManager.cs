/*
 * Hosts one ARKit session for the whole game: a static constructor builds a persistent GameObject
 * carrying this component, checks device support and, when supported, subscribes to the native
 * anchor and frame events. Anchor events keep a dictionary of plane anchors and pass identifiers
 * to callbacks registered from Lua, while frame events copy tracking status into public ints.
 * StartAR swaps the engine camera for an AR camera and runs the session, and StopAR pauses it and
 * swaps back. Each frame the AR camera pose is mapped into game coordinates through an origin pair
 * and a scale, and a placement loop started by TryPlaceEntity moves preview entities until
 * PlaceAtCurrentPosition commits.
 */
using MUEngine;
using MUEngine.Implement;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;
using UnityEngine.XR.iOS;
using HedgehogTeam.EasyTouch;
using UnityEngine.Profiling;

namespace PelvaVio
{
    /// <summary>
    /// ARKit管理类
    /// </summary>
    public class ARKitManager : MonoBehaviour
    {
        /// <summary>
        /// 单例
        /// </summary>
        private static ARKitManager instance;
        /// <summary>
        /// Reading this is a first use of the type, so the static constructor has already created
        /// the host object and component before the value is returned.
        /// </summary>
        public static ARKitManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Native session handle; it is assigned only when InitARKit finds tracking supported and
        /// stays null otherwise, so the methods that use it without a check depend on that support.
        /// </summary>
        private UnityARSessionNativeInterface arSession;
        /// <summary>
        /// Configuration reused across StartAR calls; StartAR overwrites plane detection and light
        /// estimation before each run, and sets the world map when a map path is given.
        /// </summary>
        private ARKitWorldTrackingSessionConfiguration sessionConfiguration;

        /// <summary>
        /// 是否支持AR
        /// </summary>
        public bool IsARTrackingSupported { get; private set; }

        /// <summary>
        /// 是否开启AR
        /// </summary>
        public bool IsARActive { get; private set; }

        /// <summary>
        /// AR相机追踪状态
        /// </summary>
        public int ARTrackingState = 0;

        /// <summary>
        /// AR相机追踪状态原因
        /// </summary>
        public int ARTrackingStateReason = 0;
        /// <summary>
        /// AR相机的位置方位与anchor相比的映射状态
        /// </summary>
        public int ARWorldMappingStatus = 0;

        

        /// <summary>
        /// Plane anchors keyed by identifier, kept current by the three anchor event handlers and
        /// read by GetARPlaneAnchor and LogEveryThing.
        /// </summary>
        private Dictionary<string, ARPlaneAnchor> mPlaneAnchorDic = new Dictionary<string, ARPlaneAnchor>();
        /// <summary>
        /// Listeners set by InitForLua; each receives only the anchor identifier, and the anchor's
        /// details are then fetched through GetARPlaneAnchor.
        /// </summary>
        private Action<string> OnAddAnchor;
        private Action<string> OnRemoveAnchor;
        private Action<string> OnUpdateAnchor;
        /// <summary>
        /// Created only on supported devices, together with arInputManager.
        /// </summary>
        private ARAnchorPanelMgr arAnchorPlaneMgr;
        private ARInputManager arInputManager;

        /// <summary>
        /// AR场景下的摄像机
        /// </summary>
        public Camera ARSceneCamera { get; private set; }
        private Camera arCamera;
        private Camera contentCamera;


        /// <summary>
        /// Forwards to the plane manager; with no manager (unsupported device, or a build where
        /// InitARKit is dropped) it reads false and writes do nothing.
        /// </summary>
        public bool PlaneVisible
        {
            get
            {
                return arAnchorPlaneMgr != null && arAnchorPlaneMgr.IsActive;
            }
            set
            {
                if (arAnchorPlaneMgr != null)
                {
                    arAnchorPlaneMgr.IsActive = value;
                }
            }
        }

        /// <summary>
        /// Runs once, before the first use of the type such as reading Instance, so the manager
        /// exists without being placed in a scene; DontDestroyOnLoad keeps the host object across
        /// scene loads.
        /// </summary>
        static ARKitManager()
        {
            GameObject hostObj = new GameObject("ARKitManager");
            DontDestroyOnLoad(hostObj);
            hostObj.layer = 28;

            instance = hostObj.AddComponent<ARKitManager>();
            instance.InitForSelf();
        }

        /// <summary>
        /// 初始化时会调用的方法，把自身指向静态的AR
        /// </summary>
        void InitForSelf()
        {
            
            // Both flags start false; on builds where InitARKit is dropped they stay false, and
            // that is how the public methods detect that AR is unavailable.
            IsARActive = false;
            IsARTrackingSupported = false;
            InitARKit();
        }

        /// <summary>
        /// Calls to this method are dropped unless UNITY_IOS or UNITY_EDITOR is defined, leaving
        /// support false on other builds.
        /// </summary>
        [Conditional("UNITY_IOS")]
        [Conditional("UNITY_EDITOR")]
        void InitARKit()
        {
            sessionConfiguration = new ARKitWorldTrackingSessionConfiguration();
            sessionConfiguration.getPointCloudData = true;
            // Support is read from the configuration before any session exists; the session, the
            // event subscriptions and both helper managers are created only when it is true.
            IsARTrackingSupported = sessionConfiguration.IsSupported;

            if (IsARTrackingSupported)
            {
                arSession = UnityARSessionNativeInterface.GetARSessionNativeInterface();
                arSession.SetCameraClipPlanes(nearClip, farClip);
                // These are static events on the native interface, so the handlers stay attached
                // until OnDestroy removes them.
                UnityARSessionNativeInterface.ARAnchorAddedEvent += OnARSessionAddAnchor;
                UnityARSessionNativeInterface.ARAnchorUpdatedEvent += OnARSessionUpdateAnchor;
                UnityARSessionNativeInterface.ARAnchorRemovedEvent += OnARSessionRemoveAnchor;
                UnityARSessionNativeInterface.ARFrameUpdatedEvent += OnARSessionFrameUpdate;
                arAnchorPlaneMgr = new ARAnchorPanelMgr(this.transform);
                arInputManager = new ARInputManager();
            }
            else
            {
                Debug.Log("当前设备不支持 AR 功能");
            }
        }

        /// <summary>
        /// lua调用的初始化ARKit的方法
        /// </summary>
        [Conditional("UNITY_IOS")]
        [Conditional("UNITY_EDITOR")]
        public void InitForLua(Action<string> onAddAnchor, Action<string> onRemoveAnchor, Action<string> onUpdateAnchor)
        {
            // Any callback may be null, since each anchor handler checks before invoking and the
            // log reports which are missing; on builds without either symbol this call is dropped
            // and the callbacks stay null.
            OnAddAnchor = onAddAnchor;
            OnRemoveAnchor = onRemoveAnchor;
            OnUpdateAnchor = onUpdateAnchor;
            Debug.LogFormat("初始化lua AR相关回调信息成功。OnAddAnchor是否为空？：{0}，OnRemoveAnchor是否为空？：{1},onUpdateAnchor是否为空？{2}", OnAddAnchor == null, OnRemoveAnchor == null,OnUpdateAnchor ==null);
        }

        /// <summary>
        /// Stores the anchor only the first time its identifier is seen, but Lua is notified on
        /// every add event, duplicates included.
        /// </summary>
        void OnARSessionAddAnchor(ARPlaneAnchor anchor)
        {
            if(!mPlaneAnchorDic.ContainsKey(anchor.identifier))
            {
                mPlaneAnchorDic.Add(anchor.identifier, anchor);
            }
            if(OnAddAnchor != null)
            {
                OnAddAnchor(anchor.identifier);
            }
        }

        /// <summary>
        /// Replaces the stored anchor only if an add event recorded it first; an update for an
        /// unknown identifier is not stored, yet Lua is still notified.
        /// </summary>
        void OnARSessionUpdateAnchor(ARPlaneAnchor anchor)
        {
            if(mPlaneAnchorDic.ContainsKey(anchor.identifier))
            {
                mPlaneAnchorDic[anchor.identifier] = anchor;
            }
            if(OnUpdateAnchor != null)
            {
                OnUpdateAnchor(anchor.identifier);
            }
        }

        /// <summary>
        /// Removing an unknown identifier leaves the dictionary unchanged, and Lua is notified
        /// either way.
        /// </summary>
        void OnARSessionRemoveAnchor(ARPlaneAnchor anchor)
        {
            if(mPlaneAnchorDic.ContainsKey(anchor.identifier))
            {
                mPlaneAnchorDic.Remove(anchor.identifier);
            }
            if(OnRemoveAnchor != null)
            {
                OnRemoveAnchor(anchor.identifier);
            }
        }

        /// <summary>
        /// Runs once per AR frame and overwrites the previous frame's tracking state, its reason
        /// and the world mapping status with their integer enum values; the parameter shadows the
        /// arCamera field.
        /// </summary>
        void OnARSessionFrameUpdate(UnityARCamera arCamera)
        {
            ARTrackingState = (int)arCamera.trackingState;
            ARTrackingStateReason = (int)arCamera.trackingReason;
            ARWorldMappingStatus = (int)arCamera.worldMappingStatus;
        }

        /// <summary>
        /// Builds a fresh snapshot from the anchor's transform matrix position and its reported
        /// center; an identifier that is not in the dictionary, for example one that was removed,
        /// returns null.
        /// </summary>
        public LuaARPlaneAnchor GetARPlaneAnchor(string identify)
        {
            if(mPlaneAnchorDic.ContainsKey(identify))
            {
                var anchor = mPlaneAnchorDic[identify];
                var pos = UnityARMatrixOps.GetPosition(anchor.transform);
                return new LuaARPlaneAnchor(identify, pos, anchor.center);
            }
            return null;
        }

        /// <summary>
        /// The same near and far range is given to the native session and to the content camera.
        /// </summary>
        const float nearClip = 0.01f;
        const float farClip = 10000;
        const int cullMask = 0x30000001;

        /// <summary>
        /// 物体是否可以放置
        /// </summary>
        public bool CanPlace { get; private set; }
        /// <summary>
        /// 上一次的定位位置，即放置的真实世界位置都在这个点
        /// </summary>
        public Vector3 LastFocusPositionInRealWorld { get; private set; }

        /// <summary>
        /// Calls are dropped unless UNITY_IOS is defined.
        /// </summary>
        [Conditional("UNITY_IOS")]
        public void StartAR(bool planeDetection, string worldMapUrl = null ,bool reset = false)
        {
            // Unsupported devices leave arSession and arInputManager null, so the early return
            // keeps the later lines from using them.
            if (!this.IsARTrackingSupported)
            {
                Debug.Log("当前设备无法运行ARKit");
                return;
            }

            // ReleaseARCamera clears ARSceneCamera, so the camera swap and input initialisation
            // run on the first StartAR and again after StopAR, but are skipped when StartAR is
            // called while already running.
            if (this.ARSceneCamera == null)
            {
                this.SetARCamera();
                this.arInputManager.Initial();
            }
            this.IsARActive = true;

            sessionConfiguration.planeDetection = planeDetection ? UnityARPlaneDetection.Horizontal : UnityARPlaneDetection.
                None;
            sessionConfiguration.enableLightEstimation = true;
            // A non-empty path loads a saved world map into the configuration; a map or an
            // explicit reset also makes the run reset tracking and remove existing anchors,
            // otherwise the configuration is run without options.
            bool hasWorldMap = !String.IsNullOrEmpty(worldMapUrl);
            if (hasWorldMap)
            {
                sessionConfiguration.worldMap = ARWorldMap.Load(worldMapUrl);
            }
            if (hasWorldMap || reset)
            {
                UnityARSessionRunOption runOption = UnityARSessionRunOption.ARSessionRunOptionResetTracking | UnityARSessionRunOption.ARSessionRunOptionRemoveExistingAnchors;
                arSession.RunWithConfigAndOptions(sessionConfiguration, runOption);
            }
            else
            {
                arSession.RunWithConfig(sessionConfiguration);
            }
        }

        /// <summary>
        /// Pauses the session before restoring the engine camera; arSession is used without a null
        /// check, and OnDestroy calls this only while IsARActive is set.
        /// </summary>
        [Conditional("UNITY_IOS")]
        public void StopAR()
        {
            arSession.Pause();
            ReleaseARCamera();
            this.IsARActive = false;
            if (arInputManager != null)
                arInputManager.Release();
        }

        

        /// <summary>
        /// 现实世界的原点所对应的游戏世界的坐标（因为现实世界坐标和游戏世界坐标的系统不一样，需要设置现实世界原点对应的游戏世界位置，然后以此作为参考点，进行其他运算，来摆放物体）
        /// </summary>
        public Vector3 RealWorldOriginPosition = Vector3.zero;
        /// <summary>
        /// 现实世界原点对应的游戏世界位置
        /// </summary>
        public Vector3 GameWorldOriginPosition = Vector3.zero;
        /// <summary>
        /// 现实世界和游戏世界的比例系数
        /// </summary>
        public float GameWorldScale = 20f;
        /// <summary>
        /// AR相机在现实世界的位置
        /// </summary>
        public Vector3 RealWorldPosition { get; private set; }
        /// <summary>
        /// 手机屏幕上，放置物体的位置（viewport坐标）
        /// </summary>
        public float PlaceViewportX = 0.5f;
        /// <summary>
        /// Viewport coordinates run from 0 to 1, so the default 0.5, 0.5 aims placement at the
        /// centre of the screen; UpdatePlaceEntity reads both values each frame.
        /// </summary>
        public float PlaceViewportY = 0.5f;

        /// <summary>
        /// 对齐方式
        /// </summary>
        public int AlignType = 1;
        /// <summary>
        /// 放置物体的前向方向
        /// </summary>
        public Vector3 ItemForward = Vector3.forward;

        /// <summary>
        /// ARKit相机的视角系数，用来设置lua摄像机的系数，保证lua摄像机和现实世界真实相机有一样的视角，更方便摆放物体（比如让游戏世界1unit的物体同样在屏幕上占1cm）
        /// </summary>
        public float ARCameraFileOfViewFactor { get; private set; }

        /// <summary>
        /// 环境光强度
        /// </summary>
        public float AmbientScale = 1f;

        /// <summary>
        /// Builds the content camera once and keeps it as a disabled child for reuse, then turns
        /// off the engine camera and its control, moves EasyTouch input to the AR camera and tags
        /// it MainCamera so main-camera lookups find it. The camera clears only depth, which leaves
        /// the background to the UnityARVideo component added here.
        /// </summary>
        void SetARCamera()
        {
            if (contentCamera == null)
            {
                GameObject arObj = new GameObject("ARSceneCamera");
                arObj.transform.parent = this.transform;
                contentCamera = arObj.AddComponent<Camera>();
                contentCamera.nearClipPlane = nearClip;
                contentCamera.farClipPlane = farClip;
                contentCamera.depth = -1;
                contentCamera.clearFlags = CameraClearFlags.Depth;
                contentCamera.cullingMask = cullMask;
                arObj.SetActive(false);
            }

            // The engine camera is switched off, not destroyed, so ReleaseARCamera can turn it
            // back on.
            MURoot.MUCamera.EnableControl = false;
            ((MUCameraInstAgent)MURoot.MUCamera).Camera.gameObject.SetActive(false);
            this.ARSceneCamera = contentCamera;
            UnityARVideo arVideo = this.ARSceneCamera.GetComponent<UnityARVideo>();
            if (arVideo == null)
            {
                arVideo = this.ARSceneCamera.gameObject.AddComponent<UnityARVideo>();

            }
            arVideo.m_ClearMaterial = Resources.Load<Material>("AR/Material/YUVMaterialLinear");

            EasyTouch.AddCamera(this.ARSceneCamera);
            EasyTouch.RemoveCamera(((MUCameraInstAgent)MURoot.MUCamera).Camera);
            this.ARSceneCamera.gameObject.SetActive(true);
            this.ARSceneCamera.tag = "MainCamera";
            LightFaceEffect.OpenARShadow();

            //在场景中添加灯光扫描控制
            Light mainLight = GameObject.FindObjectOfType<Light>();
            // The light estimation component goes on the first Light found, and only when
            // AmbientScale is zero or more; a negative AmbientScale leaves scene lighting
            // untouched.
            if (mainLight != null && AmbientScale >= 0)
            {
                var lightManager = mainLight.gameObject.GetOrAddComponent<UnityARKitLightManager>();
            }

            //获取摄像机的视角系数
            ARCameraFileOfViewFactor = 0.5f;

        }

        /// <summary>
        /// Undoes SetARCamera: it removes the light estimation and video components, hides and
        /// untags the AR camera, returns EasyTouch input and control to the engine camera, and
        /// resets both origins to zero. The content camera object is kept for the next SetARCamera,
        /// and the early return makes a call with no AR camera do nothing.
        /// </summary>
        void ReleaseARCamera()
        {
            if (ARSceneCamera == null)
                return;
            Light mainLight = GameObject.FindObjectOfType<Light>();
            if (mainLight != null)
            {
                GameObject.Destroy(mainLight.gameObject.GetComponent<UnityARKitLightManager>());
            }

            LightFaceEffect.CloseARShadow();
            UnityARVideo arVideo = this.ARSceneCamera.GetComponent<UnityARVideo>();
            if (arVideo != null)
            {
                GameObject.Destroy(arVideo);
            }

            this.ARSceneCamera.tag = "Untagged";
            this.ARSceneCamera.gameObject.SetActive(false);

            EasyTouch.RemoveCamera(ARSceneCamera);
            EasyTouch.AddCamera(((MUCameraInstAgent)MURoot.MUCamera).Camera);
            ARSceneCamera = null;

            MURoot.MUCamera.EnableControl = true;
            ((MUCameraInstAgent)MURoot.MUCamera).Camera.gameObject.SetActive(true);
            this.RealWorldOriginPosition = this.GameWorldOriginPosition = Vector3.zero;
        }

        void Start()
        {
            
        }

        /// <summary>
        /// UpdateInIOS runs only where UNITY_IOS is defined and UpdateInEditor only where
        /// UNITY_EDITOR is defined; calls to the other are dropped.
        /// </summary>
        void Update()
        {
            this.UpdateInIOS();
            this.UpdateInEditor();
        }

        [Conditional("UNITY_IOS")]
        void UpdateInIOS()
        {
            // Does nothing until StartAR has set up the camera and marked AR active.
            if (!IsARActive || ARSceneCamera == null)
                return;
            Matrix4x4 currentMatrix = arSession.GetCameraPose();

            // The position goes through ConvertToGameWorldPosition, so the camera moves
            // GameWorldScale units per real metre away from the origins; the rotation is copied
            // unchanged because the mapping has no rotation part.
            this.RealWorldPosition = UnityARMatrixOps.GetPosition(currentMatrix);
            this.ARSceneCamera.transform.position = this.ConvertToGameWorldPosition(this.RealWorldPosition);
            this.ARSceneCamera.transform.rotation = UnityARMatrixOps.GetRotation(currentMatrix);

            Matrix4x4 projectionMatrix = arSession.GetCameraProjection();

            // m11 of a perspective projection is the cotangent of half the vertical field of view,
            // so this stores tan(fov/2): a 60° view gives m11 ≈ 1.732 and a factor ≈ 0.577.
            // Copying the projection keeps rendered content aligned with the camera image.
            this.ARCameraFileOfViewFactor = (float)(1 / projectionMatrix.m11);
            this.ARSceneCamera.projectionMatrix = projectionMatrix;

            // Input and placement run after the pose is applied, so the hit tests and viewport
            // rays in UpdatePlaceEntity use this frame's camera.
            if (arInputManager != null)
                arInputManager.Update();

            if (isTryToPlace)
                this.UpdatePlaceEntity();
        }

        /// <summary>
        /// No native pose is applied here; ARTestController moves the camera, and the callback
        /// given to ARTest runs after placement and input.
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        void UpdateInEditor()
        {
            if (isTryToPlace)
                this.UpdatePlaceEntity();
            if (this.arInputManager != null)
                this.arInputManager.Update();
            if (onUpdate != null)
                onUpdate();
        }

        

        /// <summary>
        /// 真实世界的位置转换为游戏世界的位置
        /// </summary>
        public Vector3 ConvertToGameWorldPosition(Vector3 realWorldPosition)
        {
            // Offsets from the real origin are scaled and added to the game origin: with origins
            // (0,0,0) and (100,0,100) and scale 20, the real point (1,0,2) maps to (120,0,140).
            return this.GameWorldOriginPosition + this.GameWorldScale * (realWorldPosition - this.RealWorldOriginPosition);
        }
        /// <summary>
        /// 游戏世界的位置转换为现实世界的位置
        /// </summary>
        public Vector3 ConvertToRealWorldPosition(Vector3 gameWorldPosition)
        {
            // Exact inverse of ConvertToGameWorldPosition, so GameWorldScale must be non-zero;
            // with the same origins and scale, (120,0,140) returns (1,0,2).
            return this.RealWorldOriginPosition + (gameWorldPosition - this.GameWorldOriginPosition) / this.GameWorldScale;
        }

        /// <summary>
        /// 屏幕位于viewportX，viewportY时，在二维上和AR Anchor平面 相交的位置。没有命中，返回null
        /// </summary>
        /// <returns>若点击到anchor，则返回对应anchor的标识号。没有命中，返回null</returns>
        public string GetARHitResult(float viewportX, float viewportY, ref Vector3 hitPosition, ref float hitDistance)
        {
            // Viewport values are passed unchanged as the normalized hit point, so (0.5, 0.5)
            // tests the centre of the screen; only hits on detected planes within their extent are
            // requested.
            if (!this.IsARTrackingSupported) return null;

            var screenPosition = new ARPoint
            {
                x = viewportX,
                y = viewportY
            };

            var session = UnityARSessionNativeInterface.GetARSessionNativeInterface();
            var hitResults = session.HitTest(screenPosition, ARHitTestResultType.ARHitTestResultTypeExistingPlaneUsingExtent);
            // The first valid result wins and its anchor identifier is returned; on a miss the ref
            // arguments keep the caller's values, so UpdatePlaceEntity's distance stays at
            // findingDistance.
            for (int i = 0; i < hitResults.Count; i++)
            {
                if (hitResults[i].isValid)
                {
                    // This position is in ARKit world coordinates, not game coordinates; callers
                    // convert it with ConvertToGameWorldPosition.
                    hitPosition = UnityARMatrixOps.GetPosition(hitResults[i].worldTransform);
                    hitDistance = (float)hitResults[i].distance;
                    return hitResults[i].anchorIdentifier;
                }
            }
            return null;
        }

        /// <summary>
        /// 当前屏幕位于viewportX，viewportY在场景地形中碰撞的点的位置。碰撞不到返回false
        /// </summary>
        public bool GetTerrianPos(float viewportX, float viewportY, ref Vector3 pos, ref Vector3 normal)
        {
            // Needs the AR camera from SetARCamera; the viewport ray is cast against the scene
            // terrain up to 10000 units, and the terrain query fills pos and normal in game
            // coordinates.
            if(ARSceneCamera == null)
            {
                return false;
            }
            var screenRay = ARSceneCamera.ViewportPointToRay(new Vector3(viewportX, viewportY, 0));
            return MUBaseScene.GetIntersectTerrainPos(screenRay, ref pos, ref normal, 10000);
        }

        /// <summary>
        /// 绘制3D线
        /// </summary>
        /// <param name="startPos">起始位置</param>
        /// <param name="endPos">终点位置</param>
        /// <param name="lineColor">线条颜色</param>
        /// <param name="lineWidth">线条宽度</param>
        public void DrawLine(int lineIndex, Vector3 startPos, Vector3 endPos, Color lineColor, float lineWidth)
        {
            ARHelper.DrawLine(lineIndex, startPos, endPos, lineColor, lineWidth);
        }

        /// <summary>
        /// 隐藏画出来的线
        /// </summary>
        public void HideLine(int lineIndex)
        {
            ARHelper.HideLine(lineIndex);
        }

        /// <summary>
        /// Returns -1 when unsupported, 1 when the text after the single space parses to 12 or
        /// more, and 0 otherwise. For example "iOS 12.1" gives 1, "iOS 11.4" gives 0, and "iOS
        /// 12.1.4" gives 0 because float.TryParse rejects it and leaves version at 0.
        /// </summary>
        public int GetARDeviceStatus()
        {
            if (!this.IsARTrackingSupported)
                return -1; //不支持
            string osInfo = SystemInfo.operatingSystem;
            string[] infoSplits = osInfo.Split(' ');
            if (infoSplits.Length != 2)
                return 0; //支持，但osinfo无法解析所以未知
            float version = 0;
            float.TryParse(infoSplits[1], out version);
            if (version >= 12)
                return 1; //满足运行要求
            else
                return 0;//支持，但版本较低，未知
        }

        /// <summary>
        /// With no callback the map is not requested at all. The native request completes
        /// asynchronously; the callback then receives null when no map is available, otherwise the
        /// path after Save, whose result is only logged. That path can be passed back to StartAR as
        /// worldMapUrl.
        /// </summary>
        [Conditional("UNITY_IOS")]
        public void GetWorldMapAndStoreInFile(string path, Action<string> onWorldMap)
        {
            if (onWorldMap == null) return;
            arSession.GetCurrentWorldMapAsync((worldMap) =>
            {
                if (worldMap == null)
                {
                    onWorldMap(null);
                    return;
                }

                bool res = worldMap.Save(path);
                Debug.Log("-------url--------" + path);
                Debug.Log("-------worldMap.Save--------" + res);

                onWorldMap(path);
            });
        }

        /// <summary>
        /// 尝试摆放物体。
        /// </summary>
        /// <param name="findingObj">当前找要找的物体flowpot.prefab，显示在flowpot.prefab应该显示的位置</param>
        /// <param name="foundObj">AR平面检测后该显示物体的位置，显示在flowpot_top.assetbundle应该显示的位置</param>
        /// <param name="findingObjDistance">要找的物体到摄像机的距离</param>
        /// <param name="inRealWorld">是否为AR真实世界平面（是AR相机的话要填true，是lua相机的话要填false）</param>
        public void TryPlaceEntity(MUEngine.Entity findingObj, MUEngine.Entity foundObj, float findingObjDistance, bool inRealWorld)
        {
            // Starts the per-frame placement loop in UpdatePlaceEntity, which runs until
            // PlaceAtCurrentPosition clears isTryToPlace; inRealWorld chooses ARKit plane hits
            // instead of terrain hits.
            isTryToPlace = true;
            this.placeInRealWorld = inRealWorld;
            this.findingObject = findingObj;
            this.foundObject = foundObj;
            this.findingDistance = findingObjDistance;
            findingObjectOriginAngleY = 0;
            // Records the found object's starting yaw relative to the camera so placement keeps
            // it. Cross(up, Cross(toCamera, up)) is the camera direction flattened onto the plane
            // normal to the object's up, Vector3.Angle gives the unsigned angle from the object's
            // forward to it, and the sign depends on whether their cross product points along up.
            // ARSceneCamera must already exist when foundObj has a transform.
            if(foundObj!=null && foundObj.Transform != null)
            {
                var cameraPosToObj = this.ARSceneCamera.transform.position - foundObj.Position;
                var up = foundObj.Transform.up;
                var objForwardPlanCross = Vector3.Cross(up, Vector3.Cross(cameraPosToObj, up));
                var objForward = foundObj.Transform.forward;
                foundObjectOriginAngleY = Vector3.Angle(objForward, objForwardPlanCross);
                if (Vector3.Dot(Vector3.Cross(objForwardPlanCross, objForward), foundObj.Transform.up) < 0)
                {
                    foundObjectOriginAngleY = -foundObjectOriginAngleY;
                }
            }
            else
            {
                foundObjectOriginAngleY = 0;
            }
            
        }

        /// <summary>
        /// Runs each frame while placing. It looks for a target with an ARKit plane hit or a
        /// terrain hit at the placement viewport point, and finds none when ForceFinding is set. On
        /// a hit the found object sits on the target facing the camera; otherwise the finding
        /// object floats findingDistance in front of the camera. LastFocusPositionInRealWorld and
        /// CanPlace keep the result for PlaceAtCurrentPosition.
        /// </summary>
        private void UpdatePlaceEntity()
        {
            
            Vector3 hitPos = Vector3.zero;
            Vector3 hitNormal = Vector3.up;
            float distance = findingDistance;// 默认距离为最开始时应该寻找的物体距离
            bool isShowFound = false;
            if (this.ForceFinding)
            {
                //强制寻找物体
                isShowFound = false;
            }
            else
            {
                if (this.placeInRealWorld)
                {
                    // Real-world hits come back in ARKit coordinates and leave hitNormal at up,
                    // since the plane hit test supplies no normal here.
                    var anchorId = GetARHitResult(this.PlaceViewportX, this.PlaceViewportY, ref hitPos, ref distance);
                    isShowFound = !String.IsNullOrEmpty(anchorId);
                }
                else
                {
                    // Terrain hits are already in game coordinates and also supply the surface
                    // normal.
                    isShowFound = this.GetTerrianPos(this.PlaceViewportX, this.PlaceViewportY, ref hitPos, ref hitNormal);
                }
            }
            //找到放置平面
            if (isShowFound)
            {
                if (foundObject != null)
                {
                    foundObject.Position = this.placeInRealWorld ?
                        this.ConvertToGameWorldPosition(hitPos) : hitPos;
                    // The camera direction flattened onto the surface plane sets the facing, so
                    // the object stands along the normal and turns toward the camera; the yaw then
                    // adds RotationRoundY to the angle captured in TryPlaceEntity.
                    var objFrontPlane = Vector3.Cross(hitNormal, Vector3.Cross(ARSceneCamera.transform.position - foundObject.Position, hitNormal));

                    foundObject.Rotation = Quaternion.LookRotation(objFrontPlane, hitNormal);
                    foundObject.Rotate(Vector3.up, this.RotationRoundY + foundObjectOriginAngleY);
                }
                // Kept in real-world coordinates in both cases, so PlaceAtCurrentPosition converts
                // only once; terrain hits are mapped back with ConvertToRealWorldPosition.
                this.LastFocusPositionInRealWorld = this.placeInRealWorld ? hitPos : ConvertToRealWorldPosition(hitPos);
                this.CanPlace = true;
            }
            else
            {
                //找不到有效的平面
                if (this.findingObject != null)
                {
                    // Viewport z is the distance from the camera, so the preview sits
                    // findingDistance units along the ray through the placement point.
                    this.findingObject.Position = ARSceneCamera.ViewportToWorldPoint(new Vector3(this.PlaceViewportX, this.PlaceViewportY, this.findingDistance));
                    // AlignType 1 keeps the preview upright on hitNormal and turned toward the
                    // camera, and any other value faces it straight at the camera using the
                    // camera's up. Both first apply FromToRotation(ItemForward, forward), which
                    // turns the model's own forward axis onto +Z so that LookRotation aims that
                    // axis.
                    if(AlignType == 1)
                    {
                        var objFrontPlane = Vector3.Cross(hitNormal, Vector3.Cross(ARSceneCamera.transform.position - findingObject.Position, hitNormal));
                        findingObject.Rotation = Quaternion.LookRotation(objFrontPlane, hitNormal) * Quaternion.FromToRotation(this.ItemForward, Vector3.forward);
                        findingObject.Rotate(Vector3.up, this.RotationRoundY + foundObjectOriginAngleY);
                    }
                    else
                    {
                        var forward = ARSceneCamera.transform.position - findingObject.Position;
                        var up = ARSceneCamera.transform.up;
                        findingObject.Rotation = Quaternion.LookRotation(forward, up) * Quaternion.FromToRotation(this.ItemForward, Vector3.forward);
                    }
                }
                
                this.CanPlace = false;
            }
            // When one entity serves as both preview and placed object it stays visible; otherwise
            // the finding object shows while searching and the found object once a target is hit.
            if (findingObject == foundObject)
            {
                findingObject.Visible = true;
            }
            else
            {
                if (this.findingObject != null)
                    this.findingObject.Visible = !(isShowFound);
                if (this.foundObject != null)
                    this.foundObject.Visible = (isShowFound);
            }
        }

        /// <summary>
        /// 真实世界中的原点对应的游戏世界的位置
        /// </summary>
        /// <param name="placeObject">物体</param>
        public void PlaceAtCurrentPosition(Entity placeObject, bool needHide = true)
        {
            // The object moves only when the last update found a target, and the stored real-world
            // point is converted with the current origins and scale.
            if (this.CanPlace && placeObject != null)
            {
                placeObject.Position = this.ConvertToGameWorldPosition(this.LastFocusPositionInRealWorld);
                
            }
            if (foundObject != null && needHide)
            {
                foundObject.Visible = false;
            }
            if (this.findingObject != null && needHide)
            {
                this.findingObject.Visible = false;
            }
            // Resets the placement state, including the AlignType and ItemForward that callers may
            // have set, and clears both entity references; clearing isTryToPlace stops
            // UpdatePlaceEntity.
            this.CanPlace = false;
            this.AlignType = 1;
            this.ItemForward = Vector3.forward;
            this.isTryToPlace = false;
            ForceFinding = false;
            findingObject = foundObject = null;
        }

        /// <summary>
        /// Debug dump of the coordinate mapping. It needs the AR camera, a GameObject named terrain
        /// and the scene hero to exist, and runs a centre-screen ARKit hit and a terrain hit to
        /// compare with the anchor positions.
        /// </summary>
        public void LogEveryThing()
        {
            var arCameraPos = ARSceneCamera.transform.position;
            var arCameraRot = ARSceneCamera.transform.rotation;
            var arCameraProjMat = ARSceneCamera.projectionMatrix;
            var terrainPos = GameObject.Find("terrain").transform.position;
            var heroPos = MURoot.Scene.Hero.Position;
            var hitPositionInRealWorld = Vector3.zero;
            var hitDistance = 0f;
            var hitPositionInGameWorld = Vector3.zero;
            var hitNormal = Vector3.zero;
            GetARHitResult(0.5f, 0.5f, ref hitPositionInRealWorld, ref hitDistance);
            GetTerrianPos(0.5f, 0.5f, ref hitPositionInGameWorld, ref hitNormal);
            string anchorsInfo = string.Empty;
            foreach (var pair in mPlaneAnchorDic)
            {
                var anchor = pair.Value;
                var pos = UnityARMatrixOps.GetPosition(anchor.transform);
                var center = anchor.center;
                anchorsInfo += string.Format("anchorId:{0},anchorPosition:(x:{1},y:{2},z:{3}),center:(x:{4},y:{5},z:{6})\n", pair.Key, pos.x, pos.y, pos.z, center.x, center.y, center.z);
            }


            var info = string.Format(
"---- now , try to log everything -----------\n" +
"the real world origin point:{0}\n" +
"-----ARSceneCamera:\n" +
"the ARSceneCamera pos:{1}\n" +
"rotation:{2}\n" +
"projectionMatrix:\n" +
"{3}\n" +
"the game world origin point:{4}\n" +
"-----Others:\n" +
"the terrain position is: {5}\n" +
"the hero position is: {6})\n" +
"the hit position in real world is: {7},hit distance is:{8}\n" +
"the hit position in game world is: {9}the game world scale is:{10}\n" +
"-----Anchors:\n" +
"{11}\n" +
"the real world position is : {12}\n"
            , this.RealWorldOriginPosition.ToString(), arCameraPos.ToString(), arCameraRot.ToString(), arCameraProjMat.ToString(), this.GameWorldOriginPosition.ToString(), terrainPos.ToString(), heroPos.ToString(),
                        hitPositionInRealWorld.ToString(), hitDistance, hitPositionInGameWorld.ToString(), this.GameWorldScale, anchorsInfo, this.RealWorldPosition.ToString()

);
            Debug.Log(info);

        }

        /// <summary>
        /// StopAR runs only while a session is active, but the static event handlers are removed in
        /// any case because InitARKit may have added them.
        /// </summary>
        void OnDestroy()
        {
            if (IsARActive)
            {
                StopAR();
            }
            if(arAnchorPlaneMgr != null)
            {
                arAnchorPlaneMgr.Destroy();
            }
            UnityARSessionNativeInterface.ARAnchorAddedEvent -= OnARSessionAddAnchor;
            UnityARSessionNativeInterface.ARAnchorUpdatedEvent -= OnARSessionUpdateAnchor;
            UnityARSessionNativeInterface.ARAnchorRemovedEvent -= OnARSessionRemoveAnchor;
            UnityARSessionNativeInterface.ARFrameUpdatedEvent -= OnARSessionFrameUpdate;
        }

        #region EditorTest
        /// <summary>
        /// Placement state shared by TryPlaceEntity, UpdatePlaceEntity and PlaceAtCurrentPosition;
        /// isTryToPlace gates the per-frame update.
        /// </summary>
        private bool placeInRealWorld = true;
        private bool isTryToPlace = false;
        private Entity findingObject;
        private Entity foundObject;
        private float findingDistance;
        private float findingObjectOriginAngleY = 0;
        /// <summary>
        /// Signed yaw in degrees, captured by TryPlaceEntity and reapplied with RotationRoundY on
        /// each update.
        /// </summary>
        private float foundObjectOriginAngleY = 0;
        /// <summary>
        /// Extra yaw in degrees added on top of the captured angle for both the found and the
        /// finding object.
        /// </summary>
        public float RotationRoundY = 0;
        /// <summary>
        /// 强制寻找物体。开启了，那即使看到平面也不会摆放这个物体，而是一直确保在寻找当中
        /// </summary>
        public bool ForceFinding = false;

        /// <summary>
        /// Editor path that sets up the AR camera without a session: it clears to the skybox,
        /// removes the video component, starts from the engine scene camera's pose and adds
        /// ARTestController for mouse control. arInputManager exists only when InitARKit found
        /// support, so this depends on that check having passed.
        /// </summary>
        [Conditional("UNITY_EDITOR")]
        public void ARTest(Action onUpdate)
        {
            SetARCamera();
            ARSceneCamera.clearFlags = CameraClearFlags.Skybox;
            Destroy(ARSceneCamera.GetComponent<UnityARVideo>());
            ARSceneCamera.transform.position = ((MUCameraInstAgent)((MUBaseScene)MURoot.Scene).Camera).Position;
            ARSceneCamera.transform.rotation = ((MUBaseScene)MURoot.Scene).Camera.Rotation;
            if(this.ARSceneCamera.GetComponent<ARTestController>() == null)
            {
                this.ARSceneCamera.gameObject.AddComponent<ARTestController>();
                
            }
            // Stored callback invoked from UpdateInEditor each frame.
            this.onUpdate = onUpdate;
            arInputManager.Initial();
        }


        [Conditional("UNITY_EDITOR")]
        public void GetTestString(int length, Action<string> onResult)
        {
            string fakeString = new string('\u0001', length);
            onResult(fakeString);
        }

        #endregion

        Action onUpdate;
    }

    #region AR测试类：arEditorTest方法的控制器
    /// <summary>
    /// Data handed to Lua by GetARPlaneAnchor: the identifier, the ARKit-space position from the
    /// anchor transform, and the anchor's center.
    /// </summary>
    public class LuaARPlaneAnchor
    {
        public string identify;
        public Vector3 position;
        public Vector3 center;

        public LuaARPlaneAnchor(string identify, Vector3 position, Vector3 center)
        {
            this.identify = identify;
            this.position = position;
            this.center = center;
        }
    }

    /// <summary>
    /// Editor camera driver added by ARTest: right click toggles edge-of-screen panning, the mouse
    /// wheel moves the camera along its forward axis, and the Horizontal and Vertical axes turn it.
    /// </summary>
    public class ARTestController : MonoBehaviour
    {
        private ARKitManager arkit = ARKitManager.Instance;
        private bool canMove = false;
        [SerializeField]
        private float MoveSpeed = 10;
        [SerializeField]
        private float moveThreshold = 0.1f;
        [SerializeField]
        private float moveSpeedZ = 10;
        void Start()
        {
            
        }


        void Update()
        {

            // Speed is scaled by frame time and set to zero when movement is off; the wheel uses
            // moveSpeedZ, so it still moves the camera when movement is off.
            float moveSpeed = this.MoveSpeed * Time.deltaTime;
            if (!canMove)
                moveSpeed = 0;
            if (Input.GetMouseButtonDown(0))
            {
                
            }
            else if (Input.GetMouseButtonDown(1))
            {
                canMove = !canMove;
            }
            //--move and rotate
            
            
            var mousePos = Input.mousePosition;
            // The mouse position is normalised to 0..1; with the default threshold of 0.1 on a
            // 1000-pixel-wide screen, x below 100 pixels pans left and x above 900 pans right.
            mousePos.x = mousePos.x / Screen.width;
            mousePos.y = mousePos.y / Screen.height;
            Vector3 pos = transform.position;

            // position
            if (mousePos.x < moveThreshold)
                pos -= moveSpeed * transform.right;
            else if(1-mousePos.x < moveThreshold)
                pos += moveSpeed * transform.right;
            if (mousePos.y < moveThreshold)
                pos -= moveSpeed * transform.up;
            else if (1 - mousePos.y < moveThreshold)
                pos += moveSpeed * transform.up;
            // The wheel delta is not scaled by frame time, so each scroll step moves moveSpeedZ
            // units.
            pos += Input.mouseScrollDelta.y * moveSpeedZ  * transform.forward;

            transform.position = pos;

            // dir 
            var hor = Input.GetAxis("Horizontal");
            var ver = Input.GetAxis("Vertical");
            // Vertical input pitches about the local x axis and Horizontal yaws about local y, up
            // to one degree per frame for axis values in -1..1.
            transform.Rotate(ver , hor, 0  , Space.Self);
        }

        void OnDestroy()
        {
            
        }
    }
    #endregion







}
