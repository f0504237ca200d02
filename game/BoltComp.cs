/*
 * Drives a global lightning flash in shaders while the weather state runs, with fade-in, fade-out
 * and duration all feeding the same per-frame update. A timer advances each frame, and a flash
 * starts once the time since the last one exceeds a spacing picked in OnEnter and the bolt
 * intensity curve at the current progress is above 0.8. During a flash the global _Flash value
 * follows FlashIntensityCurve across FlashCycleTime seconds, and ending it disables the _FLASH
 * keyword and restores _Flash to 1. OnEnter must run first so the timers and spacing are set.
 */
using Weather;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "天气系统/添加组件/闪电")]
public class BoltComp : WeatherComp
{

    private Camera cam;
    private float boltTimeSpace;
    private float timer;
    private float create_time;
    private float flashTimer;
    private bool isFlash = false;
    private List<ActiveBolt> activeBoltList;

    [Tooltip("闪电强度曲线，大于0.8视作有闪电")]
    public AnimationCurve boltIntensityCurve = new AnimationCurve(
            new Keyframe(0, 0), new Keyframe(0.09f, 0), new Keyframe(0.1f, 1), new Keyframe(0.9f, 1), new Keyframe(0.91f, 0), new Keyframe(1, 0));

    [Tooltip("闪电间隔时间")]
    public float boltDelta = 5f;

    [Range(0.5f, 1.5f)]
    [Tooltip("闪光时间")]
    public float FlashCycleTime = 1;
    [Tooltip("打雷时地面闪光强度曲线（横坐标0-1）,亮度1时无闪光")]
    public AnimationCurve FlashIntensityCurve = new AnimationCurve(
        new Keyframe(0, 1f), new Keyframe(0.1f, 3), new Keyframe(0.25f, 0.5f), new Keyframe(0.4f, 3), new Keyframe(0.7f, 1.2f), new Keyframe(1, 1));

    /// <summary>
    /// Setting false also writes _Flash as 1, which the curve tooltip treats as no flash.
    /// </summary>
    private bool IsFlash { get { return isFlash; } set { isFlash = value; if (isFlash) { Shader.EnableKeyword("_FLASH"); } else { Shader.DisableKeyword("_FLASH"); Shader.SetGlobalFloat("_Flash", 1); } } }

    public override void OnEnter(Machine m)
    {
        if (boltDelta < FlashCycleTime)
        {
            boltDelta = FlashCycleTime;
        }
        timer = 0;
        create_time = timer;
        cam = Camera.main;
        // Picked once per enter; for example, boltDelta 5 gives a spacing between 3.75 and 5.25
        // seconds.
        boltTimeSpace = boltDelta + UnityEngine.Random.Range(-boltDelta / 4, boltDelta / 4);
        IsFlash = false;
    }

    public override void OnFadeIn(float percent)
    {
        OnDuration(percent);
    }

    public override void OnFadeOut(float percent)
    {
        OnDuration(percent);
    }

    public override void OnDuration(float percent)
    {
        timer += Time.deltaTime;
        // With the default curve, the 0.8 test passes only for progress between roughly 0.1 and
        // 0.9.
        if (timer - create_time > boltTimeSpace && boltIntensityCurve.Evaluate(percent) > 0.8)
        {
            IsFlash = true;
            create_time = timer;
        }
        if (IsFlash)
        {
            flashTimer += Time.deltaTime;
            if (flashTimer > FlashCycleTime)
            {
                // The lines below still run this frame with flashTimer at 0, so _Flash gets the
                // curve's value at 0, which is 1 by default.
                IsFlash = false;
                flashTimer = 0;
            }
            float t = flashTimer / FlashCycleTime;
            float intensity = FlashIntensityCurve.Evaluate(t);
            Shader.SetGlobalFloat("_Flash", intensity);
        }
    }

    public override void OnExit()
    {
        IsFlash = false;
    }

    private class ActiveBolt
    {
        public Bolt bolt;
        private float startTime;
        private float flashLifeTime;

        public ActiveBolt(Bolt _bolt, float _startTime, float _flashLifeTime)
        {
            bolt = _bolt;
            startTime = _startTime;
            flashLifeTime = _flashLifeTime;
        }

        public bool IsEnd(float nowTime)
        {
            if (nowTime - startTime > flashLifeTime)
            {
                return true;
            }
            return false;
        }
    }

    private struct StartEnd
    {
        public Vector3 start;
        public Vector3 end;
    }

}
