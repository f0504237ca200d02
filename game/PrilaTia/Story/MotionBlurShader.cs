/*
 * Story motion blur that blends each new frame into a persistent texture holding the previous
 * result. Strength is clamped to the range -1 to 1 and lives only in the material's _Strength.
 * Disabling destroys the history texture, so the next enable starts from a fresh frame.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class MotionBlurShader : BaseStoryShader
    {
        protected override string ShaderName
        {
            get
            {
                return "GOE/ImageEffect/MotionBlur";
            }
        }

        public float Strength
        {
            get
            {
                return ShaderMaterial.GetFloat("_Strength");
            }
            set
            {
                value = Mathf.Clamp(value, -1f, 1f);
                ShaderMaterial.SetFloat("_Strength", value);
            }
        }

        protected override void OnDisableShader()
        {
            // 运动模糊特殊处理
            if (_lastTexture)
                Object.DestroyImmediate(_lastTexture);
            _lastTexture = null;
        }

        RenderTexture _lastTexture;

        protected override void EffectImageDelegate(RenderTexture source, RenderTexture destination)
        {
            // On the first frame after creation or disable, the history is seeded with the current
            // source. That way the first blend has a valid previous image.
            if (!_lastTexture)
            {
                Object.DestroyImmediate(_lastTexture);
                _lastTexture = new RenderTexture(source.width, source.height, 0);
                _lastTexture.hideFlags = HideFlags.HideAndDontSave;
                UnityEngine.Graphics.Blit(source, _lastTexture);
            }
            ShaderMaterial.SetTexture("_MainTex", _lastTexture);
            // _lastTexture is both the blend input and the blit target. Its old contents are kept
            // on purpose and then copied to the destination.
            _lastTexture.MarkRestoreExpected();

            Graphics.Blit(source, _lastTexture, ShaderMaterial);
            Graphics.Blit(_lastTexture, destination);
        }
    }
}
