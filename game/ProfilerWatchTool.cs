/*
 * Records a performance sample once per second and passes it to a DataCache created with a file
 * path under the persistent data path. A sample holds the averaged frame rate, the battery level,
 * memory and temperature read from an Android Java helper, the scene name only after a scene
 * change, and a JPG screenshot only when one was captured since the last sample. Screenshots are
 * taken when the instant frame rate falls below a floor chosen from the quality level ten seconds
 * after Start. There are at most ten per scene, at least five seconds apart. OnGUI shows the
 * instant frame rate and memory.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.Profiling;

public class ProfilerWatchTool : MonoBehaviour {

    DataCache dataCahce;                        //存储数据的类
    const int DATACACHE_FREQ = 300;            //存储数据的频率

    /// <summary>
    /// Stays -1 until SetGoalDeviceBottom sets it, so no frame rate can fall below it and no
    /// screenshot is taken before then.
    /// </summary>
    int goalDeviveBottom = -1;                  //帧率底线
    int dataCounter;                            //存储数据的计数器

    float fps;                                  //帧率
    float realtimeFps;                          //1秒内瞬时帧率
    float memory;                               //内存
    string sceneName;                           //场景名
    int frames;                                 //帧数
    float oldTime;                              //上一次时间
    WaitForEndOfFrame waitForEndOfFrame;        //等待渲染结束

    //控制采集数据时间间隔为1秒
    float oneSceondsTimer;

    //场景名是否脏了
    bool IsSceneDirty = false;

    //当前屏幕截图
    Texture2D screenTex;

    //截图是否脏了
    bool IsScreenTexDirty = false;

    float ScreenTimer;

    //一次性最大截图数量
    const int MAX_TEXCOUNT = 10;

    //当前截图数量
    int TexNum;

    //日志文件名
    string logFileName = "LogFile";

    //是否开启log日志采集
    const bool OpenLogFile = false;

    //每隔3帧，录制下log文件
    const int LOG_FRAME_NUM = 3;

    //帧计数器，为LOG_FRAME_NUM服务
    int logCounter;

    //存有log文件的数据流
    byte[] logFileByte;
    bool IsToSave;

    #region 调试信息GUI用
    GUIStyle labStyle;      //文字风格
    Rect ScreenPos;         //文字大小

    AndroidJavaObject jo;        //获取温度的java类
    #endregion

    void Start()
    {
        labStyle = new GUIStyle();
        labStyle.fontSize = 20;
        labStyle.alignment = TextAnchor.UpperCenter;
        labStyle.normal.textColor = Color.red;

        // A 200 by 80 label area centered horizontally, 50 pixels from the top.
        ScreenPos = new Rect(Screen.width / 2 - 100, 50, 200, 80);

        dataCahce = new DataCache(DATACACHE_FREQ, Application.persistentDataPath + "/profilerData.bin");
        waitForEndOfFrame = new WaitForEndOfFrame();
        StartCoroutine(SetGoalDeviceBottom());
        screenTex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);   //mipMap 需要开启

        //监听场景切换
        UnityEngine.SceneManagement.SceneManager.activeSceneChanged += SetSceneDataDirty;
        IsSceneDirty = true;

        //关于log日志的录制
        logFileName = Application.persistentDataPath + "/" + logFileName;
        // Creating and closing the stream leaves an empty LogFile.data, replacing any earlier one.
        FileStream fs = new FileStream(logFileName + ".data", FileMode.Create, FileAccess.ReadWrite);
        fs.Close();

        jo = new AndroidJavaObject("com.unity.profilelib.ProfileLisener");
        if (jo != null)
        {
            jo.Call("Init", 1000);
        }
    }
    /// <summary>
    /// 主要是采集数据，1秒执行一次
    /// </summary>
    void Update()
    {
        UpdateFps();
        ScreenTimer += Time.deltaTime;
        // The check dataCounter % DATACACHE_FREQ > 5 skips screenshots during the first six
        // samples of each 300-sample cycle, for example samples 300 to 305.
        if (ScreenTimer > 5 && TexNum < MAX_TEXCOUNT && (dataCounter % DATACACHE_FREQ) > 5)
        {
            var belowFpsFloor = realtimeFps < goalDeviveBottom;
            if (belowFpsFloor)
            {
                StartCoroutine(SetScreenTexture());
                ScreenTimer = 0;
                TexNum++;
            }
        }
        // A sample is written only once oneSceondsTimer passes one second; until then, frames only
        // update the frame rates and the screenshot check.
        if (oneSceondsTimer < 1f)
        {
            oneSceondsTimer += Time.deltaTime;
            return;
        }

        float batteryLevel = SystemInfo.batteryLevel;
        sceneName = IsSceneDirty ? UnityEngine.SceneManagement.SceneManager.GetActiveScene().name : null;

        // Encoding happens only when SetScreenTexture has filled the texture since the last
        // sample; otherwise null is passed.
        byte[] screenBytes = IsScreenTexDirty ? screenTex.EncodeToJPG() : null;
        byte[] logBytes = null;

        if (IsToSave)
        {
            logBytes = logFileByte;
            IsToSave = false;
        }
        float temperature = 0;
        if (jo != null)
        {
            memory = jo.Call<float>("GetMemory");
            temperature = jo.Call<float>("GetTemperature");
        }

        dataCahce.Append(fps, memory, batteryLevel, temperature,sceneName, screenBytes, logBytes);

        dataCounter++;
        // Clearing the flags after Append makes a scene name or screenshot appear in one sample
        // only.
        IsSceneDirty = false;
        IsScreenTexDirty = false;
        oneSceondsTimer = 0;
    }

    void UpdateFps()
    {
        // The instant rate comes from this frame alone, for example a 50 ms frame gives 20. fps
        // averages the frames over a little more than one second of real time.
        realtimeFps = 1 / Time.deltaTime;
        ++frames;
        float newFpsTimer = Time.realtimeSinceStartup - oldTime;
        if (newFpsTimer > 1)
        {
            fps = frames / newFpsTimer;
            oldTime = Time.realtimeSinceStartup;
            frames = 0;
        }
    }

    private void SetSceneDataDirty(UnityEngine.SceneManagement.Scene a, UnityEngine.SceneManagement.Scene b)     //切换场景
    {
        IsSceneDirty = true;
        // A scene change resets the screenshot count and spacing for the new scene.
        ScreenTimer = 0;
        TexNum = 0;
    }

    IEnumerator SetGoalDeviceBottom()   //设置帧率底线
    {
        yield return new WaitForSeconds(10);
        MUEngine.QualityType quality = MUEngine.MURoot.MUQualityMgr.CurQualityType();
        switch (quality)
        {
            case MUEngine.QualityType.High:
                goalDeviveBottom = 24;
                break;
            case MUEngine.QualityType.Default:
                goalDeviveBottom = 24;
                break;
            case MUEngine.QualityType.Middle:
                goalDeviveBottom = 21;
                break;
            case MUEngine.QualityType.Low:
                goalDeviveBottom = 21;
                break;
            case MUEngine.QualityType.Simple:
                goalDeviveBottom = 18;
                break;
            default:
                break;
        }
    }

    IEnumerator SetScreenTexture()   //设置当前屏幕截图
    {
        // ReadPixels reads what was rendered, so the capture waits for the end of the frame.
        yield return waitForEndOfFrame;
        screenTex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
        screenTex.Apply();

        IsScreenTexDirty = true;
    }
    IEnumerator SetLogFileByte()        //设置log文件流取值  
    {
        Profiler.logFile = null;                      //为了提前结束log日志的录制并保存数据，将log释放出去       

        yield return waitForEndOfFrame;
        string fileName = logFileName + ".data";
        logFileByte = File2Bytes(fileName);

        //删除log.data，重新录制  
        FileStream fs = new FileStream(fileName, FileMode.Truncate, FileAccess.ReadWrite);
        fs.Close();

        Profiler.enableBinaryLog = false;           //关闭log录制
        Profiler.enabled = false;

        IsToSave = true;
    }
    byte[] File2Bytes(string path)      //将文件流转为bytep[]
    {
        if (!File.Exists(path))
        {
            // A missing file yields an empty array rather than an error.
            return new byte[0];
        }
        FileInfo fileInfo = new FileInfo(path);
        byte[] bytes = new byte[fileInfo.Length];
        FileStream fileStream = fileInfo.OpenRead();
        fileStream.Read(bytes, 0, System.Convert.ToInt32(fileStream.Length));
        fileStream.Close();
        return bytes;
    }
    /// <summary>
    /// Calls SettleAtOnce on the cache and Destroy on the Java helper before the component goes
    /// away.
    /// </summary>
    void OnDestroy()
    {
        if (dataCahce != null)
        {
            dataCahce.SettleAtOnce();
        }

        if (jo!= null)
        {
            jo.Call("Destroy");
        }
    }
    #region 测试用
    void OnGUI()
    {
        GUI.Label(ScreenPos, " \nFps=" + realtimeFps + "\nMemory=" + memory, labStyle);
    }
    #endregion
}
