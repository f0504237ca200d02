/*
 * Runs full-screen image filters on a scene camera named EffectCamera, which Start finds once. On
 * first use each filter is added as a component on that camera's GameObject, and later calls only
 * enable or disable it. AddEffect and CloseEffect switch a filter on or off. SetEffectParameter
 * switches a filter on and starts a timed fade of one of its properties; the nested
 * EffectUpdateClass advances the fade in Update and can close the filter when it ends. A reference
 * count shared by all three methods keeps the camera enabled while any activation is outstanding,
 * so each counted activation needs a matching CloseEffect. If image effects are unsupported or the
 * camera is missing, AddEffect, CloseEffect and SetEffectParameter return without doing anything.
 */
using UnityEngine;
using System.Collections.Generic;
using Utils;
using System;



namespace PelvaVio
{
    public class EffectCameraMod : PrilaTia
    {

        /// <summary>
        /// Name passed to GameObject.Find in Start; the scene object with this name must carry a
        /// Camera component, or the module does nothing.
        /// </summary>
        private const string EffectCameraName = "EffectCamera";

        /// <summary>
        /// Stays null until Start finds the camera; AddEffect, CloseEffect and SetEffectParameter
        /// test it to decide whether to act.
        /// </summary>
        private Camera m_EffectCamera = null;


        /// <summary>
        /// The found EffectCamera object; every filter component is added to it, so the filters
        /// render through that camera.
        /// </summary>
        GameObject m_cacheGameObj;

        /// <summary>
        /// Each constructor call sets this, so GetInstance returns the most recently constructed
        /// module.
        /// </summary>
        static EffectCameraMod _instance = null;
        public EffectCameraMod()
        {
            _instance = this;
        }

        /// <summary>
        /// Creates a module and registers it with ModuleMgr only when none has been constructed
        /// yet. Because the constructor sets _instance, a module built elsewhere, as ModuleFactory
        /// does, is returned instead.
        /// </summary>
        public static EffectCameraMod GetInstance()
        {
            if (_instance == null)
            {
                Utils.ModuleMgr manager = Utils.ModuleMgr.Instance;
                manager.AddModule(new EffectCameraMod());
            }
            return _instance;
        }

        /// <summary>
        /// Linear fade of one float property on one filter component. The module owns a single
        /// instance, so starting a new fade replaces whatever fade was running.
        /// </summary>
        public class EffectUpdateClass
        {
            /// <summary>
            /// Starts true, so Update skips this object until SetParameter arms it.
            /// </summary>
            public bool isEnd = true;
            public float runTime;
            public float totalTime;
            public float fromValue;
            public float toValue;
            public MonoBehaviour behaviour;
            System.Action<MonoBehaviour, float> UpdateAction;
            EffectType EndCloseType;
            /// <summary>
            /// Advances by the frame's delta time and writes the interpolated value through the
            /// stored action. Example: with from 0, to 1 and totalTime 0.5, after 0.2 s t is 0.4
            /// and the value is 0.4. Once runTime passes 0.5, t clamps to 1, so the last write is
            /// exactly toValue before the fade ends.
            /// </summary>
            public void OnUpdate()
            {
                if (isEnd)
                {
                    return;
                }
                runTime += Time.deltaTime;
                // With totalTime 0, any positive runTime divides to infinity, which Clamp01 turns
                // into 1, so the fade jumps straight to toValue.
                float t = Mathf.Clamp01(runTime / totalTime);
                float value = fromValue * (1f - t) + toValue * t;
                UpdateAction.SafeInvoke(behaviour, value);
                if (runTime > totalTime)
                {
                    isEnd = true;
                    // When a close type is set, the filter is switched off through CloseEffect,
                    // which also releases one activation count.
                    if (EndCloseType != EffectType.EffectType_None)
                    {
                        GetInstance().CloseEffect(EndCloseType);
                    }
                }
            }

            /// <summary>
            /// Arms the fade: resets runTime and clears any close-on-end type left by an earlier
            /// fade, so SetEndCloseType must be called after this. It also applies 0 through the
            /// action at once, before any frame interpolates from fromValue.
            /// </summary>
            public void SetParameter(System.Action<MonoBehaviour,float> _UpdateAction,MonoBehaviour _behaviour, float totalTime,float fromValue,float toValue)
            {
                UpdateAction = _UpdateAction;
                this.behaviour = _behaviour;
                this.totalTime = totalTime;
                this.fromValue = fromValue;
                this.toValue = toValue;
                runTime = 0f;
                isEnd = false;
                EndCloseType = EffectType.EffectType_None;
                _UpdateAction(behaviour, 0f);
            }

            /// <summary>
            /// Applies only to the fade armed by the latest SetParameter, since SetParameter resets
            /// this to None.
            /// </summary>
            public void SetEndCloseType(EffectType type)
            {
                EndCloseType = type;
            }
        }

        /// <summary>
        /// EffectType_None stands for no filter and also marks "no close on end"; no switch in this
        /// class has a case for None or Max.
        /// </summary>
        public enum EffectType
        {
            EffectType_None,
            EffectType_Blur_Radial_Fast,
            EffectType_HardLight,
            EffectType_Blood,
            EffectType_RGBChange,
            EffectType_Max
        }
        /// <summary>
        /// Caches the support check and looks up the camera once. On success the camera and the
        /// Enable flag are both left off until the first activation.
        /// </summary>
        public override void Start()
        {
            base.Start();
            isSupportsImageEffects = SystemInfo.supportsImageEffects;
            if(!isSupportsImageEffects)
            {
                Enable = false;
                return;
            }
            m_cacheGameObj = GameObject.Find(EffectCameraName);
            if (m_cacheGameObj != null)
            {
                m_EffectCamera = m_cacheGameObj.GetComponent<Camera>();
            }

            if (m_EffectCamera == null)
            {
                Enable = false;
                return;
            }
            // The camera stays off while the activation count is 0; ActivationOnce turns it on.
            m_EffectCamera.enabled = false;
            Enable = false;

        }

        public override void Dispose()
        {
            base.Dispose();
        }


        /// <summary>
        /// Drives the single shared fade each frame while it is running.
        /// </summary>
        public override void Update()
        {
            if(updateClass!=null && !updateClass.isEnd)
            {
                updateClass.OnUpdate();
            }
        }

        /// <summary>
        /// One filter component per type, created on first use and kept for reuse; closing a filter
        /// only disables it.
        /// </summary>
        Dictionary<EffectType, MonoBehaviour> allMonoBehaviour = new  Dictionary<EffectType, MonoBehaviour>();
        EffectUpdateClass updateClass = new EffectUpdateClass();
        /// <summary>
        /// Enables the filter for effectType, creating and caching its component on the first
        /// request, then counts one activation. Types without a case still count an activation.
        /// </summary>
        public void AddEffect(EffectType effectType, params float[] value)
        {
            if (m_EffectCamera == null || !isSupportsImageEffects)
            {
                return;
            }
            switch (effectType)
            {
                case EffectType.EffectType_Blur_Radial_Fast:
                    {
                        MonoBehaviour effect = null;
                        CameraFilterPack_Blur_Radial_Fast  blur_fast = null;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_Blur_Radial_Fast, out effect))
                        {
                            blur_fast = effect as CameraFilterPack_Blur_Radial_Fast;
                            blur_fast.enabled = true;
                        }
                        else
                        {
                            blur_fast = m_cacheGameObj.AddComponent<CameraFilterPack_Blur_Radial_Fast>();
                            allMonoBehaviour[EffectType.EffectType_Blur_Radial_Fast] = blur_fast;
                        }
                    }
                    break;
                case EffectType.EffectType_HardLight:
                    {
                        MonoBehaviour effect = null;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_HardLight, out effect))
                        {
                            effect.enabled = true;
                        }
                        else
                        {
                            effect = m_cacheGameObj.AddComponent<CameraFilterPack_HardLight>();
                            allMonoBehaviour[EffectType.EffectType_HardLight] = effect;
                        }
                    }
                    break;
                case EffectType.EffectType_Blood:
                    {
                        MonoBehaviour effect = null;
                        CameraFilterPack_Vision_Blood blood;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_Blood, out effect))
                        {
                            effect.enabled = true;
                            blood = effect as CameraFilterPack_Vision_Blood;
                        }
                        else
                        {
                            blood = m_cacheGameObj.AddComponent<CameraFilterPack_Vision_Blood>();
                            allMonoBehaviour[EffectType.EffectType_Blood] = blood;
                        }
                        // Blood reads value[0] as hole size and value[1] as hole smoothing on
                        // every call, so at least two values must be passed or the indexing throws
                        // IndexOutOfRangeException.
                        blood.HoleSize = value[0];
                        blood.HoleSmooth = value[1];
                    }
                    break;

                case EffectType.EffectType_RGBChange:
                    {
                        MonoBehaviour effect = null;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_RGBChange, out effect))
                        {
                            effect.enabled = true;
                        }
                        else
                        {
                            effect = m_cacheGameObj.AddComponent<CameraFilterPack_Color_RGB>();
                            allMonoBehaviour[EffectType.EffectType_RGBChange] = effect;
                        }

                    }
                    break;
            }
            // Counted even when the filter was already enabled, so each AddEffect needs its own
            // CloseEffect to bring the count back to 0.
            ActivationOnce();

        }

        /// <summary>
        /// Disables the cached component if one exists, then always releases one activation, even
        /// when nothing was enabled or the type has no case.
        /// </summary>
        public void CloseEffect(EffectType effectType)
        {
            if (m_EffectCamera == null || !isSupportsImageEffects)
            {
                return;
            }
            switch (effectType)
            {
                case EffectType.EffectType_Blur_Radial_Fast:
                    {
                        MonoBehaviour effect = null;
                        CameraFilterPack_Blur_Radial_Fast blur_fast = null;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_Blur_Radial_Fast, out effect))
                        {
                            blur_fast = effect as CameraFilterPack_Blur_Radial_Fast;
                            blur_fast.enabled = false;
                        }
                    }
                    break;
                case EffectType.EffectType_HardLight:
                    {
                        MonoBehaviour effect = null;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_HardLight, out effect))
                        {
                            effect.enabled = false;
                        }
                    }
                    break;
                case EffectType.EffectType_Blood:
                    {
                        MonoBehaviour effect = null;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_Blood, out effect))
                        {
                            effect.enabled = false;
                        }
                    }
                    break;
                case EffectType.EffectType_RGBChange:
                    {
                        MonoBehaviour effect = null;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_RGBChange, out effect))
                        {
                            effect.enabled = false;
                        }
                    }
                    break;
            }
            DisActivationOnce();
        }

        /// <summary>
        /// effect UpdateOnce
        /// </summary>
        /// <param name="effectType">Effect type.</param>
        /// <param name="runTime">Run time.</param>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        public void SetEffectParameter(EffectType effectType,float runTime ,float from,float to,bool endCloseEffect = false)
        {
            if (m_EffectCamera == null || !isSupportsImageEffects)
            {
                return;
            }
            // Becomes false only when the filter is cached and already enabled, so restarting a
            // fade on a filter that is on adds no second activation.
            bool countActivation = true;      
            switch (effectType)
            {
                case EffectType.EffectType_Blur_Radial_Fast:
                {
                    MonoBehaviour effect = null;
                    if (allMonoBehaviour.TryGetValue(EffectType.EffectType_Blur_Radial_Fast, out effect))
                    {
                        if (effect.enabled)
                        {
                            countActivation = false;
                        }
                        else
                        {
                            effect.enabled = true;
                        }   
                    }
                    else
                    {
                        var blur_fast = m_cacheGameObj.AddComponent<CameraFilterPack_Blur_Radial_Fast>();
                        allMonoBehaviour[EffectType.EffectType_Blur_Radial_Fast] = blur_fast;
                        effect = blur_fast;
                    }
                    // The fade writes Intensity through the captured component, which is the same
                    // object passed as behaviour.
                    updateClass.SetParameter((behaviour, fadeValue) => {
                        CameraFilterPack_Blur_Radial_Fast blur_fast = effect as CameraFilterPack_Blur_Radial_Fast;
                        blur_fast.Intensity = fadeValue;
                    }, effect, runTime, from, to);

                    // With endCloseEffect set, the fade closes the filter when it finishes,
                    // releasing the activation counted here; otherwise the caller must call
                    // CloseEffect.
                    if (endCloseEffect)
                    {
                        updateClass.SetEndCloseType(effectType);
                    }
                }
                break;
                case EffectType.EffectType_HardLight:
                    {
                        MonoBehaviour effect = null;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_HardLight, out effect))
                        {
                            if (effect.enabled)
                            {
                                countActivation = false;
                            }
                            else
                            {
                                effect.enabled = true;
                            }
                        }
                        else
                        {
                            CameraFilterPack_HardLight hardLight = m_cacheGameObj.AddComponent<CameraFilterPack_HardLight>();
                            allMonoBehaviour[EffectType.EffectType_HardLight] = hardLight;
                            effect = hardLight;
                        }
                        // Same pattern as the blur case, but the fade drives BlendFX and can
                        // likewise close the filter at its end.
                        updateClass.SetParameter((behaviour, fadeValue) =>
                        {
                            CameraFilterPack_HardLight hardLight = effect as CameraFilterPack_HardLight;                            hardLight.BlendFX = fadeValue;                        }, effect, runTime, from, to);                        if (endCloseEffect)                        {                            updateClass.SetEndCloseType(effectType);                        }                    }
                    break;

                case EffectType.EffectType_RGBChange:
                    {
                        MonoBehaviour effect = null;
                        if (allMonoBehaviour.TryGetValue(EffectType.EffectType_RGBChange, out effect))
                        {
                            if (effect.enabled)
                            {
                                countActivation = false;
                            }
                            else
                            {
                                effect.enabled = true;
                            }
                        }
                        else
                        {
                            CameraFilterPack_Color_RGB  rgb = m_cacheGameObj.AddComponent<CameraFilterPack_Color_RGB>();
                            allMonoBehaviour[EffectType.EffectType_RGBChange] = rgb;
                            effect = rgb;
                        }
                        // Here the fade drives the filter's value field, reading the component
                        // from the behaviour argument.
                        updateClass.SetParameter((behaviour, fadeValue) => {
                            CameraFilterPack_Color_RGB rgb = behaviour as CameraFilterPack_Color_RGB;
                            rgb.value = fadeValue;
                        }, effect, runTime, from, to);

                        if (endCloseEffect)
                        {
                            updateClass.SetEndCloseType(effectType);
                        }
                    }
                    break;
            }
            // Types with no case here (such as Blood) start no fade, but countActivation stays true, so an
            // activation is still counted.
            if (countActivation)
            {
                ActivationOnce();
            }
        }

        /// <summary>
        /// Number of outstanding activations; the camera and the Enable flag are turned on when it
        /// rises from 0 and off when it falls back to 0.
        /// </summary>
        int m_CameraEffectCount = 0;
        public void ActivationOnce()
        {
            // Only the step from 0 to 1 switches the camera on; later calls only count.
            if (m_CameraEffectCount == 0)
            {
                Enable = true;
                m_EffectCamera.enabled = true;
            }
            m_CameraEffectCount++;
        }
        public void DisActivationOnce()
        {
            // Releases at 0 are ignored, so the count never goes negative.
            if (m_CameraEffectCount == 0)
            {
                return;
            }
            m_CameraEffectCount--;
            if (m_CameraEffectCount == 0)
            {
                Enable = false;
                m_EffectCamera.enabled = false;
            }
        }

        /// <summary>
        /// Set from SystemInfo.supportsImageEffects in Start; when false, the three effect methods
        /// return immediately.
        /// </summary>
        bool isSupportsImageEffects;

    }
}
