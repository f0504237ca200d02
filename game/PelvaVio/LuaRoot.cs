/*
 * Static entry point through which Lua reaches the engine. Start forwards to MURoot.Start, and the
 * properties hand out Lua wrappers around MURoot's resource manager, clock, scene, camera, audio
 * and quality managers. Each wrapper is built on first access from the MURoot value current at
 * that moment and cached in a private static field. If MURoot.ResMgr or MURoot.RealTime is still
 * null at that point, Create returns null, the field stays null and the next read tries again. The
 * remaining members are tuning and debugging helpers: they toggle the FPS display, attach
 * profiling components, drive the weather module, set a shader global and control the automatic
 * quality watcher.
 */
using System;
using MUEngine;
using UnityEngine;
using Debugger;


namespace PelvaVio
{
    public class LuaRoot
    {
        /// <summary>
        /// Lazily filled caches for the getters below. Once set they are never reset, so each keeps
        /// wrapping the first MURoot object it saw.
        /// </summary>
        private static LuaProjectResource _ResMgr = null;
        private static LuaRealtime _realTime = null;
        private static LuaPelvaVioScene _gameScene = null;
        private static LuaMUCamera _camera = null;
        private static LuaMUAudioMgr _audioMgr = null;
        private static LuaMUQualityMgr _qualityMgr;


        //------------------------------------------------
        public static void Start(GameObject context, Action onReady = null, bool bEditor = false)
        {
            // Forwards context, onReady and bEditor to MURoot.Start. Wrapper getters read before
            // this point wrap whatever MURoot held then.
            MURoot.Start(context, onReady, bEditor);
        }

        //---协议调试相关---
        public static string LuaModDebug { get; set; }

        public static LuaProjectResource ResMgr
        {
            get
            {
                if (_ResMgr == null)
                {
                    _ResMgr = LuaProjectResource.Create(MURoot.ResMgr);
                }
                return _ResMgr;
            }
        }

        public static LuaRealtime RealTime
        {
            get
            {
                if (_realTime == null)
                {
                    _realTime = LuaRealtime.Create(MURoot.RealTime);
                }
                return _realTime;
            }
        }

        /// <summary>
        /// Reads Unity's Time.realtimeSinceStartup directly, without going through the MURoot clock
        /// wrapper.
        /// </summary>
        public static float RealTime_SinceStartup
        {
            get
            {
                return Time.realtimeSinceStartup;
            }

        }

        /// <summary>
        /// Uses the same lazy creation as RealTime and then reads the clock. This requires
        /// MURoot.RealTime to be non-null, because a null result from Create is dereferenced here.
        /// </summary>
        public static float RealTime_RealTime
        {
            get
            {
                if (_realTime == null)
                {
                    _realTime = LuaRealtime.Create(MURoot.RealTime);
                }
                return _realTime.RealTime;
            }
        }

        public static float RealTime_DeltaTime
        {
            get
            {
                if (_realTime == null)
                {
                    _realTime = LuaRealtime.Create(MURoot.RealTime);
                }
                return _realTime.DeltaTime;
            }
        }

        //场景
        public static string SetWeaponBindPoint { set { MURoot.SetWeaponBindPoint = value; } }

        public static string SetLeftWeaponBindPoint { set { MURoot.SetLeftWeaponBindPoint = value; } }

        public static LuaPelvaVioScene Scene
        {
            get
            {
                if (_gameScene == null)
                {
                    _gameScene = LuaPelvaVioScene.Create(MURoot.Scene);
                }
                return _gameScene;
            }
        }

        public static LuaMUCamera MUCamera
        {
            get
            {
                if (_camera == null)
                {
                    _camera = LuaMUCamera.Create(MURoot.MUCamera);
                }
                return _camera;
            }
        }

        public static LuaMUAudioMgr MUAudioMgr
        {
            get
            {
                if (_audioMgr == null)
                {
                    _audioMgr = LuaMUAudioMgr.Create(MURoot.MUAudioMgr);
                }
                return _audioMgr;
            }
        }

        public static LuaMUQualityMgr MUQualityMgr
        {

            get
            {
                if (_qualityMgr == null)
                {
                    _qualityMgr = LuaMUQualityMgr.Create(MURoot.MUQualityMgr);

                }
                return _qualityMgr;
            }
        }

        public static bool IsEditor
        {
            get
            {
                return MURoot.IsEditor;
            }
        }

        public static bool IsRunning
        {
            get
            {
                // Returns the constant true without consulting MURoot.
                return true;
            }
        }

        public static string TEMP_TEST_PRINT_RESNAME { get { return MURoot.TEMP_TEST_PRINT_RESNAME; } set { MURoot.TEMP_TEST_PRINT_RESNAME = value; } }
        //----Debugging----

        public static void ShowFPS(int targetframe)
        {
            // Each call flips the FPS component rather than setting it, so two calls hide it
            // again. targetframe is applied to Application.targetFrameRate on every call, but only
            // when that component exists.
            if (Main.Instance.showFps != null)
            {
                Main.Instance.showFps.enabled = !Main.Instance.showFps.enabled;
                Application.targetFrameRate = targetframe;
            }
        }

        /// <summary>
        /// 玩家角色的自动profile信息整理
        /// </summary>
        public static void AutoProfileLua(LuaMUActorEntity heroActor)
        {
            // GameObject.Find returns only active objects, and this name acts as a single shared
            // instance. The first call creates the object, adds ProfilerWatchTool and
            // ProfilerAutoMove and keeps it across scene loads. Later calls reuse the object and
            // only reconnect ProfilerAutoMove to the given hero.
            GameObject gob = GameObject.Find("AutoProfile");
            if (gob == null)
            {
                GameObject gobAuto = new GameObject("AutoProfile");
                gobAuto.AddComponent<ProfilerWatchTool>();
                ProfilerAutoMove profileAuto = gobAuto.AddComponent<ProfilerAutoMove>();
                profileAuto.CreateConnectToActor(heroActor);
                GameObject.DontDestroyOnLoad(gobAuto);
            }
            else
            {
                ProfilerAutoMove profileAuto = gob.GetComponent<ProfilerAutoMove>();
                profileAuto.CreateConnectToActor(heroActor);
            }
        }

        /// <summary>
        /// 场景天气计时器
        /// </summary>
        public static void InitWeather(string strWeatherName)
        {
            // Forwards the weather name to the WeatherMod singleton.
            WeatherMod.Instance.InitWeather(strWeatherName);
        }

        public static void DoChangeWeather(string strWeatherName, float fCrossTime, float fFadeTotalTime)
        {
            // Both durations are passed to WeatherMod unchanged.
            WeatherMod.Instance.DoChangeWeather(strWeatherName, fCrossTime, fFadeTotalTime);          
        }

        //战斗雾效BUG修复用
        public static void FixFog(float fValue)
        {
            // Sets _Fog4BattleFix for every shader that reads it; the value stays in place until
            // set again.
            Shader.SetGlobalFloat("_Fog4BattleFix", fValue);
        }

        public static void AutoQualityStart()
        {
            // Every AutoQuality method does nothing when ProfilerAutoQuality.Instance is null, so
            // calls made before that instance exists are silently ignored.
            if (ProfilerAutoQuality.Instance != null)
            {
                ProfilerAutoQuality.Instance.StartWatch();
            }
        }

        public static void AutoQualityStop()
        {
            if (ProfilerAutoQuality.Instance != null)
            {
                ProfilerAutoQuality.Instance.StopWatch();
            }
        }

        public static void AutoQualityPause()
        {
            if (ProfilerAutoQuality.Instance != null)
            {
                ProfilerAutoQuality.Instance.PauseWatch();
            }
        }

        public static void AutoQualityRestart()
        {
            if (ProfilerAutoQuality.Instance != null)
            {
                ProfilerAutoQuality.Instance.RestartWatch();
            }
        }

        public static void SetAutoQualityParam(int fps, int times)
        {
            if (ProfilerAutoQuality.Instance != null)
            {
                // fps goes into fpsThreshold and times into time. Neither is written when the
                // instance is missing.
                ProfilerAutoQuality.Instance.fpsThreshold = fps;
                ProfilerAutoQuality.Instance.time = times;
            }
        }


    }
}
