/*
 * Drives a set of full-screen post effects by registering per-frame callbacks with the scene's
 * LightFaceEffect component, which calls each one with a source and a destination RenderTexture.
 * Each effect follows one pattern. Its Start method builds its material from a named shader the
 * first time, finds LightFaceEffect and caches it in the shared _lightEffect field, then adds a
 * callback wrapped in EffectImage. The matching Stop method removes the callback. Most effects
 * keep a flag so that Start and Stop don't add or remove twice. The water wave and dissolve
 * effects remove themselves from inside their callback once their duration has passed, and the
 * blend effect can remove itself after a single frame.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

using MUEngine;

namespace PelvaVio {
    /// <summary>
    /// Used through the static Instance below. The effect materials, flags and the cached
    /// LightFaceEffect are instance fields, so every caller going through Instance shares one set
    /// of them.
    /// </summary>
    public class ShaderMod : PrilaTia
    {
        private static ShaderMod inst = new ShaderMod();
        public static ShaderMod Instance { get { return inst; } }

        Material _lowHpMaterial;
        /// <summary>
        /// True between StartLowHpShader and StopLowHpShader. It stops a second Start from
        /// registering the callback again, and it stops a Stop with no prior Start from removing
        /// anything.
        /// </summary>
        bool _bLowHpPlay;
        public void StartLowHpShader()
        {
            if (_bLowHpPlay) return;
            if (_lowHpMaterial == null)
            {
                Shader shader = Shader.Find("GOE/ImageEffect/LowHP");
                _lowHpMaterial = new Material(shader);
            }
            // getLigtEffect finds and caches the component on first use. StopLowHpShader wraps the
            // same method in a new EffectImage to remove it, rather than keeping the instance
            // added here.
            getLigtEffect().AddImageEffect(new EffectImage(lowHpEffect));
            _bLowHpPlay = true;
        }
        LightFaceEffect _lightEffect;
        /// <summary>
        /// Scans the scene with FindObjectOfType only while the cache is null, and returns null if
        /// no LightFaceEffect exists. Unity's overloaded == also treats a destroyed component as
        /// null, so a new lookup happens after the cached one is destroyed.
        /// </summary>
        LightFaceEffect getLigtEffect()
        {
            if (_lightEffect == null)
            {
                _lightEffect = Object.FindObjectOfType<LightFaceEffect>();
            }
            return _lightEffect;
        }
        void lowHpEffect(RenderTexture source, RenderTexture destination)
        {
            Graphics.Blit(source, source, _lowHpMaterial);
        }
        public void StopLowHpShader()
        {
            if (!_bLowHpPlay) return;
            getLigtEffect().RemoveImageEffect(new EffectImage(lowHpEffect));
            _bLowHpPlay = false;
        }

        //Old Film ---------------------
        Material _oldFilmMaterial;
        bool _bOldFilm;
        Texture2D _dustTexture, _vignetteTexture;
        /// <summary>
        /// Fixed shader inputs sent every frame: effect strength, shake amount, and a sepia colour
        /// of opaque black.
        /// </summary>
        float _oldFilmEffectAmount = 0.599f;
        float _shakeEffect = 0.002f;
        /// <summary>
        /// _changTime is the interval between new random values, and _tempChangTime is the
        /// countdown to the next one. Because both start at 0.067, the first change comes about
        /// 0.067 s after the effect starts.
        /// </summary>
        float _changTime = 0.067f;
        float _tempChangTime = 0.067f;
        float _randomValue = 0.5f;
        Color _sepiaColor = new Color(0f, 0f, 0f, 1f);
        public void StartOldFilmShader()
        {
            if (_bOldFilm) return;
            // Uses Unity's implicit bool on the component, so a destroyed LightFaceEffect is
            // looked up again.
            if (!_lightEffect) _lightEffect = Object.FindObjectOfType<LightFaceEffect>();
            if (!_oldFilmMaterial)
            {
                Shader shader = Shader.Find("GOE/ImageEffect/OldFilmEffectShader");
                _oldFilmMaterial = new Material(shader);
            }
            // Both textures come from Resources and are loaded only when absent. StopOldFilmShader
            // unloads and clears them, so a restart loads them again.
            if (!_vignetteTexture) _vignetteTexture = Resources.Load("oldFilm/scratches") as Texture2D;
            if (!_dustTexture) _dustTexture = Resources.Load("oldFilm/dust") as Texture2D;
            _lightEffect.AddImageEffect(new EffectImage(OldFilmEffect));
            _bOldFilm = true;
        }
        void OldFilmEffect(RenderTexture source, RenderTexture destination)
        {
            // If the component, the active flag or the material is missing, the frame passes
            // through unchanged, so the destination is still filled.
            if (_lightEffect == null || !_bOldFilm || _oldFilmMaterial == null)
            {
                Graphics.Blit(source, destination);
                return;
            }
            // Counts down by frame time. At 60 fps deltaTime is about 0.0167, so with the 0.067 s
            // interval a new _RandomValue in [-1, 1] is picked roughly every fourth frame. In
            // between, the material keeps the last value.
            _tempChangTime -= Time.deltaTime;
            if (_tempChangTime <= 0)
            {
                _tempChangTime = _changTime;
                _randomValue = UnityEngine.Random.Range(-1f, 1f);
                _oldFilmMaterial.SetFloat("_RandomValue", _randomValue);
            }
            _oldFilmMaterial.SetColor("_SepiaColor", _sepiaColor);
            _oldFilmMaterial.SetFloat("_EffectAmount", _oldFilmEffectAmount);
            _oldFilmMaterial.SetFloat("_ShakeEffect", _shakeEffect);
            // Textures are bound only if they loaded; the dust texture fills both the scratches
            // slot and the dust slot.
            if (_vignetteTexture) _oldFilmMaterial.SetTexture("_VignetteTex", _vignetteTexture);
            if (_dustTexture)
            {
                _oldFilmMaterial.SetTexture("_ScratchesTex", _dustTexture);
                _oldFilmMaterial.SetTexture("_DustTex", _dustTexture);
            }
            Graphics.Blit(source, destination, _oldFilmMaterial);
        }


        public void StopOldFilmShader()
        {
            if (_bOldFilm)
            {
                // Removes the callback, unloads both Resources textures and drops the material
                // reference. The next StartOldFilmShader then reloads the textures and builds a
                // new material.
                getLigtEffect().RemoveImageEffect(new EffectImage(OldFilmEffect));
                _bOldFilm = false;
                Resources.UnloadAsset(_vignetteTexture);
                Resources.UnloadAsset(_dustTexture);
                _vignetteTexture = null;
                _dustTexture = null;
                _oldFilmMaterial = null;
            }
        }
        //-----------------------------------

        //MotionBlur --------------------
        Material _motionBlurMaterial;
        bool _bMotionBlur;
        Texture2D _motionBlurMaskTexture;
        /// <summary>
        /// Holds the previous blended frame from one callback to the next; this history is what
        /// produces the blur trail.
        /// </summary>
        RenderTexture _lastRenderTexture;
        public void StartMotionBlurShader()
        {
            if (_bMotionBlur) return;
            if (!_lightEffect) _lightEffect = Object.FindObjectOfType<LightFaceEffect>();
            if (!_motionBlurMaterial)
            {
                Shader shader = Shader.Find("GOE/ImageEffect/MotionBlur");
                _motionBlurMaterial = new Material(shader);
            }

            if (!_motionBlurMaskTexture) _motionBlurMaskTexture = Resources.Load("MotionBlurMask") as Texture2D;

            // Created once at the screen size current when the effect starts, as 32-bit ARGB with
            // no depth buffer or mipmaps. It is kept until StopMotionBlurShader destroys it.
            if (!_lastRenderTexture)
            {
                _lastRenderTexture = new RenderTexture(Screen.width, Screen.height, 0, RenderTextureFormat.ARGB32);
                _lastRenderTexture.useMipMap = false;
                _lastRenderTexture.isPowerOfTwo = false;
                _lastRenderTexture.name = "_Last_Texture_Target";
                _lastRenderTexture.Create();
            }
            _lightEffect.AddImageEffect(new EffectImage(motionBlurEffect));
            _bMotionBlur = true;
        }
        void motionBlurEffect(RenderTexture source, RenderTexture destination)
        {
            if (_lightEffect == null) return;
            _motionBlurMaterial.SetTexture("_LastTex", _lastRenderTexture);
            _motionBlurMaterial.SetTexture("_MainTex", source);
            _motionBlurMaterial.SetTexture("_MaskTex", _motionBlurMaskTexture);
            // The material reads the current frame as _MainTex and the stored history as _LastTex,
            // weighted by _MaskTex. Its output overwrites the history, so the next frame blends
            // against this frame's result.
            Graphics.Blit(source, _lastRenderTexture, _motionBlurMaterial);
            // Copies the blended history back into source, not into destination.
            Graphics.Blit(_lastRenderTexture, source);
        }
        public void StopMotionBlurShader()
        {
            if (_bMotionBlur)
            {
                getLigtEffect().RemoveImageEffect(new EffectImage(motionBlurEffect));
                _bMotionBlur = false;
                // Destroys the history target and the mask at once and nulls them both. The next
                // Start then builds a new screen-sized target and loads the mask again.
                Object.DestroyImmediate(_lastRenderTexture);
                _lastRenderTexture = null;
                Object.DestroyImmediate(_motionBlurMaskTexture);
                _motionBlurMaskTexture = null;
                _motionBlurMaterial = null;
            }
        }

        //-----------------------------------

        //ScreenBlend ------------------
        static RenderTexture _singleFrameRT = new RenderTexture(512, 512, 0);
        /// <summary>
        /// When true, which is the default, the blend runs for one frame and the result is shown as
        /// a still image. When false, it blends every frame into the destination.
        /// </summary>
        public static bool singleFrame = true;
        public static RenderTexture SingleFrameRT { get { return _singleFrameRT; } }
        Material _blendrMaterial;
        bool _bblend;
        public void StartBlendShader()
        {
            if (_bblend)
                return;
            if (!_blendrMaterial)
            {
                Shader shader = Shader.Find("GOE/Effect/UIBlur");
                _blendrMaterial = new Material(shader);
            }
            // The material is built before this lookup. If no component is found, the call returns
            // with the material ready and the flag still false, so a later call can retry.
            if (!_lightEffect)
            {
                _lightEffect = Object.FindObjectOfType<LightFaceEffect>();
                if (!_lightEffect)
                    return;
            }
            // Sets the camera's culling mask at the BlendEffect level to the default mask before
            // the callback is added.
            MURoot.MUCamera.SetNowCullingMask(MURoot.MUCamera.GetDefaultCullingMask(), MUCameraX.ECullingMaskLevel.BlendEffect, false);
            _lightEffect.AddImageEffect(new EffectImage(blendEffect));
            _bblend = true;
        }
        private void blendEffect(RenderTexture source, RenderTexture destination)
        {
            _blendrMaterial.SetTexture("_MainTex", source);
            // Single-frame path: blits once into the shared target and removes its own callback
            // through ClearBlendShader. It then sets the BlendEffect culling level to 0 and shows
            // ImageBlendObj with the captured texture.
            if (singleFrame)
            {
                Graphics.Blit(source, _singleFrameRT, _blendrMaterial);
                ClearBlendShader();
                MURoot.MUCamera.SetNowCullingMask(0, MUCameraX.ECullingMaskLevel.BlendEffect, false);
                Main.Instance.ImageBlendObj.SetActive(true);
                Main.Instance.ImageBlend.texture = _singleFrameRT;
            }
            else
                Graphics.Blit(source, destination, _blendrMaterial);
        }
        public void StopBlendShader()
        {
            // In single-frame mode, restores the BlendEffect culling level and hides the still
            // image. ClearBlendShader then does nothing if the captured frame already removed the
            // callback.
            if (singleFrame)
            {
                MURoot.MUCamera.ResetCullingMask(MUCameraX.ECullingMaskLevel.BlendEffect);
                Main.Instance.ImageBlendObj.SetActive(false);
                Main.Instance.ImageBlend.texture = null;
            }
            ClearBlendShader();
        }

        public void ClearBlendShader()
        {
            if (_bblend)
            {
                // The flag is cleared before removal, so a repeated call returns without touching
                // LightFaceEffect.
                _bblend = false;
                getLigtEffect().RemoveImageEffect(new EffectImage(blendEffect));
            }
        }
        //-----------------------------------

        //GrayShader------------------------
        Material _grayMaterial;
        /// <summary>
        /// Keeps no active flag, so nothing in this class filters repeated calls before
        /// AddImageEffect.
        /// </summary>
        public void StartGrayShader()
        {
            if (!_grayMaterial)
            {
                Shader shader = Shader.Find("GOE/Gray");
                _grayMaterial = new Material(shader);
            }
            if (!_lightEffect) _lightEffect = Object.FindObjectOfType<LightFaceEffect>();
            _lightEffect.AddImageEffect(new EffectImage(GrayEffect));
        }
        void GrayEffect(RenderTexture source, RenderTexture destination)
        {
            if (_lightEffect == null) return;
            Graphics.Blit(source, destination, _grayMaterial);
        }
        public void StopGrayShader()
        {
            _lightEffect.RemoveImageEffect(new EffectImage(GrayEffect));
        }
        //-----------------------------------------

        //WaterWaveShader----------------------
        Material _waterWaveMat;
        /// <summary>
        /// _lastTime is the time since level load when the wave started. _timeLength is the total
        /// duration, set by SetWaterWaveProperty.
        /// </summary>
        float _lastTime, _timeLength;
        public void StartWaterWaveShader()
        {
            if (_waterWaveMat == null)
            {
                Shader shader = Shader.Find("GOE/ImageEffect/WaterWaveEffect");
                _waterWaveMat = new Material(shader);
            }
            if (_lightEffect == null)
            {
                _lightEffect = Object.FindObjectOfType<LightFaceEffect>();
                if (_lightEffect == null) return;
            }
            // The start time goes to the shader as _CurTime and to _lastTime for the self-stop
            // check.
            float iTime = Time.timeSinceLevelLoad;
            _waterWaveMat.SetFloat("_CurTime", iTime);
            _lastTime = iTime;
            // The current LightFaceEffect screenshot becomes the texture the wave fades in from.
            _waterWaveMat.SetTexture("_FadeInTex", _lightEffect.ScreenShot);
            _lightEffect.AddImageEffect(new EffectImage(WaterWaveEffect));
        }
        /// <summary>
        /// Also builds the material, so properties can be set before StartWaterWaveShader. The
        /// duration is the wave time plus the fade-out time: for example, 2 s and 1 s give 3 s,
        /// after which WaterWaveEffect removes itself.
        /// </summary>
        public void SetWaterWaveProperty(float waveTime, float fadeOutTime)
        {
            if (_waterWaveMat == null)
            {
                Shader shader = Shader.Find("GOE/ImageEffect/WaterWaveEffect");
                _waterWaveMat = new Material(shader);
            }
            _waterWaveMat.SetFloat("_WaveTime", waveTime);
            _waterWaveMat.SetFloat("_FadeOutTime", fadeOutTime);
            _timeLength = waveTime + fadeOutTime;
        }
        public void SetWaterWaveFadeOutTexture(Texture tex)
        {
            if (_waterWaveMat == null)
            {
                Shader shader = Shader.Find("GOE/ImageEffect/WaterWaveEffect");
                _waterWaveMat = new Material(shader);
            }
        }
        private void WaterWaveEffect(RenderTexture source, RenderTexture destination)
        {
            // Removes itself once the elapsed time reaches _timeLength, but still draws this
            // frame. If SetWaterWaveProperty was never called, _timeLength is 0, so the first
            // frame removes the effect.
            if (Time.timeSinceLevelLoad - _lastTime >= _timeLength)
            {
                StopWaterWaveEffect();
            }
            _waterWaveMat.SetTexture("_MainTex", source);
            Graphics.Blit(source, destination, _waterWaveMat);
        }

        public void StopWaterWaveEffect()
        {
            getLigtEffect().RemoveImageEffect(new EffectImage(WaterWaveEffect));
        }

        //------------------------------------

        //Dissolve-Shader------------
        Material _changeMat;
        /// <summary>
        /// The duration is 5 s until SetGradulChangeProperty sets it to fadeInTime plus
        /// fadeOutTime; that method's default arguments give 2 s.
        /// </summary>
        float _changeLastTime, _changeTimeLength = 5f;
        /// <summary>
        /// Makes the callback bind _MainTex only on the first frame after a start. StopGradulChange
        /// resets it.
        /// </summary>
        bool _setTex;
        public void StartGradulChangeShader()
        {
            if (!_changeMat)
            {
                Shader shader = Shader.Find("GOE/UI/Dissolve");
                _changeMat = new Material(shader);
            }
            if (!_lightEffect)
            {
                _lightEffect = Object.FindObjectOfType<LightFaceEffect>();
                if (_lightEffect == null) return;
            }
            float iTime = Time.timeSinceLevelLoad;
            _changeMat.SetFloat("_CurrentTime", iTime);
            _changeLastTime = iTime;
            // The current LightFaceEffect screenshot becomes _LastTex.
            _changeMat.SetTexture("_LastTex", _lightEffect.ScreenShot);

            _lightEffect.AddImageEffect(new EffectImage(GradulChangeEffect));
        }
        public void SetGradulChangeProperty(string maskPath, float fadeInTime = 1, float fadeOutTime = 1, float changeSpeed = 1)
        {
            // Loads the mask from Resources on every call. If the path doesn't give a Texture2D,
            // the 'as' cast yields null, and null is what gets set as _DissolveTex.
            Texture2D tex = Resources.Load(maskPath) as Texture2D;
            if (!_changeMat)
            {
                Shader shader = Shader.Find("GOE/UI/Dissolve");
                _changeMat = new Material(shader);
            }
            _changeMat.SetFloat("_FadeOutTime", fadeOutTime);
            _changeMat.SetTexture("_DissolveTex", tex);
            _changeTimeLength = fadeInTime + fadeOutTime;
        }
        private void GradulChangeEffect(RenderTexture source, RenderTexture destination)
        {
            // Same self-stop rule as the water wave: it triggers once the elapsed time reaches
            // _changeTimeLength, and this frame is still drawn.
            if (Time.timeSinceLevelLoad - _changeLastTime >= _changeTimeLength)
            {
                StopGradulChange();
            }
            if (!_setTex)
            {
                _changeMat.SetTexture("_MainTex", source);
                _setTex = true;
            }
            Graphics.Blit(source, destination, _changeMat);
        }
        private void StopGradulChange()
        {
            _setTex = false;
            getLigtEffect().RemoveImageEffect(new EffectImage(GradulChangeEffect));
        }

        //HSV------------------------------
        Material _HSVMaterial;
        bool _bHSV;
        /// <summary>
        /// Stored when the effect starts and sent to the material on every frame.
        /// </summary>
        float fHSV_H, fHSV_S, fHSV_V;
        public void StartHSVShader(float fH, float fS, float fV)
        {
            // While the effect is active, a call returns before storing new values. To change
            // them, call StopHSVShader and then StartHSVShader.
            if (_bHSV) return;
            fHSV_H = fH;
            fHSV_S = fS;
            fHSV_V = fV;
            if (!_HSVMaterial)
            {
                Shader shader = Shader.Find("GOE/Story/ColorHSV");
                _HSVMaterial = new Material(shader);
            }
            if (!_lightEffect)
            {
                _lightEffect = Object.FindObjectOfType<LightFaceEffect>();
                if (!_lightEffect) return;
            }
            _lightEffect.AddImageEffect(new EffectImage(doHSVEffect));
            _bHSV = true;
        }
        void doHSVEffect(RenderTexture source, RenderTexture destination)
        {
            if (_lightEffect == null) return;
            _HSVMaterial.SetTexture("_MainTex", source);
            _HSVMaterial.SetFloat("_H", fHSV_H);
            _HSVMaterial.SetFloat("_S", fHSV_S);
            _HSVMaterial.SetFloat("_V", fHSV_V);
            Graphics.Blit(source, destination, _HSVMaterial);
        }
        public void StopHSVShader()
        {
            if (_bHSV)
            {
                _bHSV = false;
                getLigtEffect().RemoveImageEffect(new EffectImage(doHSVEffect));
            }
        }
    }
}
