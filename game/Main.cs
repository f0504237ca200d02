/*
 * Boots the client and drives its per-frame loop. Start picks a default quality tier from the
 * hardware, then startInit shows the loading UI, loads version data, adds a server-list loader and
 * starts the engine. When the engine reports ready, OnEngineReady sets up caches, modules and UI,
 * applies the quality tier and enters the preload state. From then on Update polls screen size,
 * Lua, modules, the 2D map and the pending server list each frame. reconnectGame and switchAccount
 * reset the client through clearAll, and OnApplicationQuit shuts the systems down.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;
using LuaInterface;
using Utils;
using PelvaVio;
using CALTATRA;
using RedDotNS;
using MUEngine;
using HedgehogTeam.EasyTouch;
using UnityEngine.UI;
using ProfilerDataNS;
using LightFace.Core;
using PelvaVio.Events;

public class Main : MonoBehaviour
{
    private int mFrameCount = 0;
    public Func<bool> OnLowFPSAlert { get; set; }
    private int mLastFps = 0;
    private bool isLowFPS = false;
    private const int LowFPSThreshold = 20;
    private bool lowFPSAlertDispatched = false;
    private DateTime mLastFrameTime = DateTime.Now;
    private DateTime mLastLowFPSTime = DateTime.Now;
    public const string LAST_SERVER_LIST_MD5 = "last_server_list_md5";
    public const string LAST_FILE_LIST_MD5 = "last_file_list_md5";
    public const string LAST_SERVER_LIST = "last_server_list";
    private string lastSrvListMd5;
    private string lastFileListMd5;
    private string lastSrvList;
    private PelvaVio.BlackSceneComponent blackSceneComp;
    private LuaFunction _screenSizeChange;

    /// <summary>
    /// Set in Start before startInit runs, because initEngine reads Main.Instance.gameObject.
    /// </summary>
    public static Main Instance { get; private set; }

    /// <summary>
    /// Looks up the BlackSceneComponent on this object once, adding one if it is absent, and
    /// returns the cached instance on later calls.
    /// </summary>
    public PelvaVio.BlackSceneComponent GetBlackSceneComponent()
    {
        if (blackSceneComp == null)
        {
            blackSceneComp = gameObject.GetComponent<PelvaVio.BlackSceneComponent>();
            if (blackSceneComp == null)
                blackSceneComp = gameObject.AddComponent<PelvaVio.BlackSceneComponent>();
        }
        return blackSceneComp;
    }

    private void Awake()
    {            
        setScreen();
    }
    
    private QualityType defaultQuality = QualityType.High;
    /// <summary>
    /// Chooses defaultQuality from video memory, CPU frequency and RAM, which Unity reports in MB
    /// and MHz. Example: a 2000 MHz CPU with 4000 MB of RAM is not Low, but it fails the 2200 MHz
    /// test for High, so it becomes Medium.
    /// </summary>
    private void initQuality()   
    {
        //显存
        int mem = SystemInfo.graphicsMemorySize;
        //cpu频率
        int pcCpu = PlatformSDK.GetInstance().GetCPUFreq() / 1000;
        // Uses the SDK value divided by 1000 when it is positive, and otherwise Unity's
        // processorFrequency.
        int pcFre = pcCpu > 0 ? pcCpu : SystemInfo.processorFrequency;
        //内存
        int sdkRam = (int)PlatformSDK.GetInstance().GetRAM();
        // Takes the larger of the SDK and Unity RAM figures.
        int pcRam = sdkRam > SystemInfo.systemMemorySize ? sdkRam : SystemInfo.systemMemorySize;
        if (pcFre < 1500 || pcRam <= 1500)
        {
            defaultQuality = QualityType.Low;
        }
        else if (pcFre >= 2200 && (mem > 1000 || pcRam > 5000) && pcRam > 2700)
        {
            defaultQuality = QualityType.High;
        }
        else
        {
            defaultQuality = QualityType.Medium;
        }
        // Runs last so it overrides the Low chosen above when no frequency is known, since a
        // frequency of 0 is below 1500.
        if (pcFre == 0)
        {
            defaultQuality = QualityType.High;
        }
    }

    /// <summary>
    /// Logs obj and then each ancestor up to the root. A null obj is logged once and ends the
    /// recursion.
    /// </summary>
    public static void LogParent(GameObject obj)
    {
        Debug.Log(obj);
        if (obj != null && obj.transform.parent != null)
        {
            LogParent(obj.transform.parent.gameObject);
        }
    }

    void Start()
    {
        initQuality();
        Instance = this;
        // Turned back on inside startInit.
        this.enabled = false;
        D.InitLogCallback();
        
        // Activates the first child and makes it a root object, so GetChild(0) needs this object
        // to have at least one child.
        Transform firstChild = this.gameObject.transform.GetChild(0);
        firstChild.gameObject.SetActive(true);
        firstChild.parent = null;


        Application.targetFrameRate = 30;

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // A return-to-login event from the network layer resets the client through reconnectGame.
        PelvaVio.Functions.Net.ReturnToLogin += reconnectGame;

        startInit();

        // The FPS display is attached if it is missing, but it is left disabled.
        showFps = GetComponent<ShowFPS>();
        if (showFps == null)
            showFps = gameObject.AddComponent<ShowFPS>();
        showFps.enabled = false;
    }
    
    public GameObject TempCamera = null;
    public GameObject TempObj = null;
    public GameObject LoadingObj;
    public GameObject MessageBoxObj;
    public GameObject ImageBlendObj;
    public RawImage ImageBlend;
    public ShowFPS showFps;

    private bool isSwitching = false;
    private bool isLoginning = false;
    /// <summary>
    /// Marks a login as in progress and resets modules and Lua state through clearAll.
    /// </summary>
    private void reconnectGame()
    {
        isLoginning = true;
        clearAll();
    }
    /// <summary>
    /// Both start at -1 so the first Update always counts as a size change.
    /// </summary>
    private int _screenWidth = -1;
    private int _screenHeight = -1;
    private Gesture _gesture = new Gesture();
    void SetRealScreenWH()
    {
        // Example: when the window changes from 1280x720 to 1920x1080, Lua's ScreenSizeChange runs
        // if Lua is preloaded, and the UI adapter runs either way.
        if (_screenWidth != Screen.width || _screenHeight != Screen.height)
        {
            _screenWidth = Screen.width;
            _screenHeight = Screen.height;
            if (LuaClient.Instance.bPreload)
            {
                // The Lua function is looked up once and then cached.
                if (_screenSizeChange == null)
                    _screenSizeChange = LuaClient.Instance.GetLuaFunction("ScreenSizeChange");
                LuaClient.Instance.CallFunction(_screenSizeChange);
            }
            GameConfig.UIAdapter();
        }
    }
    float time = -1;

    void Update()
    {    
        SetRealScreenWH();
        // Clamps the time scale so the game never runs faster than real time; values below 1 are
        // kept.
        if (Time.timeScale > 1f)
            Time.timeScale = 1f;
        LoadingScreen.Update();
        updateLua();
        handleKeyPress();
        handleMouse();
        executeNextFrameAction();
        ModuleMgr.Instance.Update();

        Map2DManager.Inst.Update();
        // Polled each frame until the loader finishes and Lua is ready.
        updateServerList();
    }

    private void OnApplicationPause(bool isPause)
    {
        
        LuaInputMod.Instance().OnApplicationPause(isPause);
    }

    void OnApplicationQuit()
    {
        // Lua-side disposal and the database disconnects are called before LuaClient is destroyed,
        // and the SDK exit comes last.
        ModuleMgr.Instance.Dispose();
        LuaClient.Instance.CallFunction("DisposeAllMode");
        LuaClient.Instance.CallFunction("DB.ConfDisConnect");
        LuaClient.Instance.CallFunction("DB.CacheDisConnect");
        LuaClient.Instance.Destroy();
        MURoot.ResMgr.ForceGCCache();
        Map2DManager.Inst.Dispose();
        WarningObjManager.Inst.Dispose();
        if (PlatformSDK.GetInstance().IsNeedSDK)
            PlatformSDK.GetInstance().Exit();
    }

    /// <summary>
    /// Allows only the two landscape orientations while still letting the device rotate between
    /// them.
    /// </summary>
    void setScreen()
    {
        Screen.orientation = ScreenOrientation.AutoRotation;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
    }


    void initAllocMemory(int size)
    {
        byte[] _testBytes = new byte[size];
        _testBytes = null;
    }

    /// <summary>
    /// Enables this component so Update starts running, then shows the loading screen and starts
    /// version and server-list loading.
    /// </summary>
    void startInit()
    {
        GameState.EnterState(States.INIT);
        this.enabled = true;
        initLoading();
        TerrainXUtils.IsEditorProject = false;

        // Set just above, so the version text is loaded on every startup.
        GameConfig.IsVersionUpdate = true;

        if (GameConfig.IsVersionUpdate)
        {
            VersionHelper.Instance.LoadVersionTxt();
        }
        GetServerListFromWebServer();
    }


    private ServerListLoad serverListLoader;
    /// <summary>
    /// Adds the loader component and starts the engine straight away; updateServerList picks up the
    /// loaded list later.
    /// </summary>
    void GetServerListFromWebServer()
    {
        serverListLoader = gameObject.AddComponent<ServerListLoad>();
        initEngine();
    }

    void updateServerList()
    {
        // Needs both a finished download and preloaded Lua, because the Lua function
        // ParseServerList does the parsing.
        if (serverListLoader != null && serverListLoader.isDone && LuaClient.Instance.bPreload)
        {
            if (!string.IsNullOrEmpty(serverListLoader.content))
            {
                // Registers the raw bytes under the name ServerList before the parser is called.
                LuaFileUtils.Instance.AddBytes("ServerList", serverListLoader.bytes);
                try
                {
                    LuaFunction _luaParseServerList = LuaClient.Instance.GetLuaFunction("ParseServerList");
                    LuaClient.Instance.CallLuaFunction(_luaParseServerList);
                }
                catch
                {
                    Debug.Log("parse ServerList fail!");
                }
            }
            else
            {
                Debug.Log("LoadServerList txt is empty");
            }
            // The loader is destroyed whether parsing succeeded, failed or had no content, so this
            // block runs only once.
            Destroy(serverListLoader);
            serverListLoader = null;
        }
    }

    /// <summary>
    /// The hooks are registered before MURoot.Start so they are in place for resource updates;
    /// OnEngineReady is passed as the completion callback.
    /// </summary>
    void initEngine()
    {
        MURoot.IsUseCameraX_HuiHe = true;
        QualitySettings.blendWeights = BlendWeights.TwoBones;
        EngineDelegate.DefaultMoveSpeed = 5.0f;
        CoreDelegate.PrefabUnInstantiateRule += unInstantiateRule;
        CoreDelegate.OnUpdateResource += onUpdateRes;

        PlatformSDK.GetInstance().LogEventOnlyName("UpdateAsset", 1);


        MURoot.Start(Main.Instance.gameObject, OnEngineReady, false);
        LoadingScreen.InitProgress();
    }

    /// <summary>
    /// Called with the pending update's bundles and sizes. If the app version itself is too old, it
    /// shows the update-app message and starts no download.
    /// </summary>
    void onUpdateRes(string[] bundles, int loadSize, int totalSize, int type)
    {
        if (VersionHelper.Instance.IsNeedUpdateApp)
        {
            string strErrorMsg = "版本過低，請更新！";
            UIMessageBox.ShowMessage(strErrorMsg, UIMessageBox.EMessageBoxType.UpdateApp);
            return;
        }

        MURoot.ResMgr.SetProgress(bundles, null, type);
        // Over 20 MB (20,971,520 bytes) on a mobile data network, the player is asked first; for
        // example, 31,457,280 bytes is shown as 30.00M. Otherwise the download starts immediately.
        if (totalSize > 1024 * 1024 * 20 && Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            string strMsg = string.Format("將有{0}M內容需要更新，是否要在當前網路環境下更新？", (totalSize / 1024f / 1024f).ToString("#0.00"));
            UIMessageBox.ShowMessage(strMsg, UIMessageBox.EMessageBoxType.Update);
        }
        else
        {
            MURoot.StartDownloadRes();
        }
        // Runs in both branches so the loading screen shows the load type and sizes.
        LoadingScreen.SetLoadType(type, loadSize, totalSize);
    }

    /// <summary>
    /// Rule handed to CoreDelegate.PrefabUnInstantiateRule. It returns true for the object named
    /// UI-Loading or for any object that carries an ImageFont.
    /// </summary>
    bool unInstantiateRule(GameObject obj)
    {
        if (obj.name == "UI-Loading")
            return true;
        return obj.GetComponent<ImageFont>() != null;
    }

    /// <summary>
    /// Adapter stored in ResConfig.GotAssetAction; the int priority is cast to LoadPriority.
    /// </summary>
    void GetAsset(string name, System.Action<string, UnityEngine.Object> callback, int priority)
    {
        MURoot.ResMgr.GetAsset(name, callback, (LoadPriority)priority);
    }

    void OnEngineReady()
    {
        PlatformSDK.GetInstance().LogEventOnlyName("UpdateAssetSuccess", 1);
        ResConfig.GotAssetAction = GetAsset;
        // Limits the disk cache to 1 GiB and the preferred resource cache to 128 MiB, and turns
        // scene pooling off.
        Caching.maximumAvailableDiskSpace = 1024 * 1024 * 1024;
        MURoot.ResMgr.SetPreferedCacheSize(1024 * 1024 * 128);
        MURoot.ResMgr.ScenePoolCount = 0;
        MURoot.ResMgr.SetLowAsyncLoadPriority();
        WWWUtil.DisableLoadCache = true;
        // Modules are created before ModuleMgr starts them.
        PelvaVio.ModuleFactory.CreateModules();
        ModuleMgr.Instance.Start();

        PelvaVioScene _gameScene = MURoot.Scene;
        _gameScene.OnLeaveScene += OnLeaveScene;

        initUI();
        MURoot.Scene.IsChunkSceneXY = true;
        
        // Applies the tier that initQuality chose in Start, then enters the preload state.
        SetMUQuality(defaultQuality);
        gotoPreload();
    }

    public void SetMUQuality(QualityType type)
    {
        switch (type)
        {
            case QualityType.High:
                MURoot.MUQualityMgr.HeightQuality();
                break;
            case QualityType.Medium:
                int pcCpu = PlatformSDK.GetInstance().GetCPUFreq() / 1000;
                int pcFre = pcCpu > 0 ? pcCpu : SystemInfo.processorFrequency;
               // Medium is split on CPU speed: 1600 MHz gives FakeMidQuality, while 2000 MHz or an
               // unknown 0 gives MidQuality.
               if (pcFre > 0 && pcFre < 1800)
                    MURoot.MUQualityMgr.FakeMidQuality();
               else
                    MURoot.MUQualityMgr.MidQuality();
                break;
            case QualityType.Low:
                MURoot.MUQualityMgr.LowQuality(false);
                break;
            case QualityType.Wonderful:
                MURoot.MUQualityMgr.WonderfulQuality();
                break;
        }
    }

    /// <summary>
    /// Runs a Lua GC step whenever the scene raises OnLeaveScene.
    /// </summary>
    void OnLeaveScene()
    {
        LuaClient.Instance.DoStepGC();
    }

    void initUI()
    {
        CALTATRATools.UICamera = GameUIComponent.UICamera;
        CGPlayer.Instance.SetUICamera(GameUIComponent.UICamera);
        CALTATRATools.GetAssetAction = MURoot.ResMgr.GetAsset;
        CALTATRATools.ReleaseAssetAction = MURoot.ResMgr.ReleaseAsset;
    }

    void onQuit()
    {
        Application.Quit();
    }

    /// <summary>
    /// Builds the loading screen and message box from the inspector objects, shows loading with
    /// empty text, then destroys TempCamera at once.
    /// </summary>
    void initLoading()
    {
        LoadingScreen.Create(LoadingObj);
        LoadingScreen.ShowLoading(string.Empty);
        UIMessageBox.Create(MessageBoxObj);

        if (TempCamera != null)
        {
            DestroyImmediate(TempCamera);
            TempCamera = null;
        }
    }

    void gotoPreload()
    {
        PelvaVio.GameState.EnterState(States.PRELOAD);
    }

    private LuaFunction _luaUpdate;
    /// <summary>
    /// Calls Lua's global Update each frame, but only after Lua preload; the function is cached on
    /// first use.
    /// </summary>
    void updateLua()
    {
        if (!LuaClient.Instance.bPreload)
            return;
        if (_luaUpdate == null)
            _luaUpdate = LuaClient.Instance.GetLuaFunction("Update");
        LuaClient.Instance.CallFunction(_luaUpdate);
    }

    void handleMouse()
    {

    }

    void handleKeyPress()
    {
    }

    /// <summary>
    /// Runs the pending next-frame action: it is copied to a local and its holder is disposed
    /// before the call.
    /// </summary>
    private void executeNextFrameAction()
    {
        if (!Common.NextFrameExecute.IsNull)
        {
            System.Action temp = (System.Action)Common.NextFrameExecute;
            Common.NextFrameExecute.Dispose();
            temp();
        }
    }

    void clearAll()
    {
        //closesocket早于clear all，防止网络消息相关对象再次置为null
        NetMod.Instance.Disconnect();

        // Shows the loading screen without content while Lua clears scenario, scene and UI state
        // and resets its modules.
        LoadingScreen.ShowLoading(null);
        LoadingScreen.HideLoadContent();
        LuaClient.Instance.CallFunction("ClearScenarioStatus");
        LuaClient.Instance.CallFunction("ClearSceneStatus");
        LuaClient.Instance.CallFunction("HideAllFrame");
        LuaClient.Instance.CallFunction("ResetAllMod");
        // Create-role processing runs first, then the C# modules are restarted, and then the login
        // module is processed.
        LuaClient.Instance.CallFunction("ProcessCreateRoleMod");
        ModuleMgr.Instance.Start();
        LuaClient.Instance.CallFunction("ProcessLoginMod");
    }

    /// <summary>
    /// Resets the client the same way as a reconnect, then enters the SWITCHACCOUNT state.
    /// </summary>
    void switchAccount()
    {
        clearAll();
        GameState.EnterState(States.SWITCHACCOUNT);
    }
}
