/*
 * Story image effect that shifts hue, saturation and value. H, S and V are clamped to the range -1
 * to 1 and pushed straight into the material's _H, _S and _V floats. Disabling resets all three to
 * 0. Each frame, a copy of the source is bound as _MainTex and the source is blitted through the
 * material.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class HSVShader : BaseStoryShader
    {
        protected override string ShaderName
        {
            get { return "GOE/Story/ColorHSV"; }
        }

        private float _h;
        public float H
        {
            get { return _h; }
            set
            {
                // Clamp to the range -1 to 1. For example, 1.5 becomes 1 and -3 becomes -1. The
                // clamped value is what gets stored and sent to the shader.
                value = value > 1f ? 1f : value;
                value = value < -1f ? -1f : value;

                _h = value;

                ShaderMaterial.SetFloat("_H", _h);
            }
        }

        private float _s;
        public float S
        {
            get { return _s; }
            set
            {
                value = value > 1f ? 1f : value;
                value = value < -1f ? -1f : value;

                _s = value;

                ShaderMaterial.SetFloat("_S", _s);
            }
        }

        private float _v;
        public float V
        {
            get { return _v; }
            set
            {
                value = value > 1f ? 1f : value;
                value = value < -1f ? -1f : value;

                _v = value;

                ShaderMaterial.SetFloat("_V", _v);
            }
        }

        protected override void OnDisableShader()
        {
            // 重置参数
            H = 0;
            S = 0;
            V = 0;
        }

        protected override void EffectImageDelegate(RenderTexture source, RenderTexture destination)
        {
            // The source is copied into a temporary texture that serves as _MainTex. That texture
            // is released after the final blit, within the same call.
            RenderTexture clone = RenderTexture.GetTemporary(source.width, source.height, 0);
            Graphics.Blit(source, clone);
            ShaderMaterial.SetTexture("_MainTex", clone);
            Graphics.Blit(source, destination, ShaderMaterial);
            RenderTexture.ReleaseTemporary(clone);
        }
    }
}
