using Utils;
using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// The scene's weather, on the scene's weather machine (WeatherDynamic): InitWeather sets a
    /// weather at once; DoChangeWeather blends to another over fFadeTotalTime seconds, of which
    /// fCrossTime have passed already (a change that began before the scene was entered).
    /// </summary>
    public class WeatherMod : AbstractModule
    {
        public static WeatherMod Instance { get; private set; }

        string target;
        float passed, total;

        public WeatherMod()
        {
            Instance = this;
        }

        public void InitWeather(string strWeatherName)
        {
            target = null;
            if (WeatherDynamic.SWeather != null)
                WeatherDynamic.SWeather.InitWeather(strWeatherName);
        }

        public void DoChangeWeather(string strWeatherName, float fCrossTime, float fFadeTotalTime)
        {
            target = strWeatherName;
            passed = fCrossTime;
            total = fFadeTotalTime;
            Blend();
        }

        public override void Update()
        {
            if (target == null)
                return;
            passed += Time.deltaTime;
            Blend();
        }

        void Blend()
        {
            float percent = total > 0f ? Mathf.Clamp01(passed / total) : 1f;
            if (WeatherDynamic.SWeather != null)
                WeatherDynamic.SWeather.ChangeState(target, percent);
            if (percent >= 1f)
                target = null;
        }
    }
}
