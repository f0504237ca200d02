/*
 * Measures the average frame rate over windows of time real seconds and calls OnAutoQuality on
 * LuaInputMod's instance when a window averages at or below fpsThreshold. StartWatch begins
 * watching and StopWatch ends it. PauseWatch and RestartWatch leave the paused stretch out of the
 * window, and frames are not counted while paused. Start publishes the component as Instance.
 */
using MUCore;
using UnityEngine;

/// <summary>
/// 根据帧率来自动切换画质质量
/// </summary>

public class ProfilerAutoQuality : MonoBehaviour
{
    public static ProfilerAutoQuality Instance { get; private set; }
    private void Start()
    {
        Instance = this;
    }

    // 帧率阈值
    public int fpsThreshold = 15;

    // 无操作时间
    public int time = 60;

    // 是否一直在监听
    private bool isStop = true;

    // 开始监听时间
    private float mStartTime = 0f;

    // 暂停监听时间
    private float mStopTime = 0f;

    // 本次暂停开始时间
    private float mPauseTime = 0f;

    // 帧规计数
    private int mFpsFrame = 0;

    // 是否暂停
    private bool isPause = false;

    /// <summary>
    /// 初始化
    /// </summary>
    private void InitState()
    {
        mStartTime = Time.realtimeSinceStartup;
        mPauseTime = mStartTime;
        mStopTime = 0;
        mFpsFrame = 0;
    }

    /// <summary>
    /// 开启监听
    /// </summary>
    public void StartWatch()
    {
        isStop = false;
        InitState();
    }

    /// <summary>
    /// 停止监听
    /// </summary>
    public void StopWatch()
    {
        isStop = true;
    }

    /// <summary>
    /// 暂停监听
    /// </summary>
    public void PauseWatch()
    {
        if (!isPause)
        {
            mPauseTime = Time.realtimeSinceStartup;
        }
        isPause = true;
    }

    /// <summary>
    /// 恢复监听
    /// </summary>
    public void RestartWatch()
    {
        if (isPause)
        {
            isPause = false;
            // Paused time is added to mStopTime so that Update subtracts it from the elapsed
            // window.
            mStopTime += Time.realtimeSinceStartup - mPauseTime;
        }
    }

    private void Update()
    {
        if (isStop || isPause)
        {
            return;
        }

        ++mFpsFrame;
        float timeNow = Time.realtimeSinceStartup;
        float useTime = timeNow - mStartTime - mStopTime;

        if (useTime >= time)
        {
            // For example, 600 frames over 60 seconds gives 10 fps, which is at or below a
            // threshold of 15 and so triggers the call. InitState first resets the counters for
            // the next window.
            float fps = mFpsFrame / useTime;
            InitState();

            if (fps <= fpsThreshold)
            {
                PelvaVio.LuaInputMod.Instance().OnAutoQuality();
            }
        }
    }
}
