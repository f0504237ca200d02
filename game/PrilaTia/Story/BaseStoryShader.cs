/*
 * Base for full-screen story shader effects, which run as image effects on the engine's
 * LightFaceEffect. A subclass names its shader and overrides EffectImageDelegate. Enable and
 * Disable register or remove that delegate, and each first calls its hook. IsEnable tracks whether
 * the effect is registered.
 */
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    public abstract class BaseStoryShader
    {
        protected abstract string ShaderName { get; }

        private Material _shaderMaterial;
        protected Material ShaderMaterial
        {
            get
            {
                // The material is built on first use, which is also the first time any subclass
                // property touches it, and it is kept for the object's lifetime.
                if (_shaderMaterial == null)
                {
                    Shader shader = Shader.Find(ShaderName);
                    _shaderMaterial = new Material(shader);
                }
                return _shaderMaterial;
            }
        }

        public bool IsEnable { get; private set; }

        public void EnableShader()
        {
            // The IsEnable guard makes repeated calls harmless. If no LightEffect exists, nothing
            // changes and IsEnable keeps its old value.
            if (IsEnable)
            {
                return;
            }

            LightFaceEffect lightEffect = MUInstance.LightEffect;
            if (lightEffect == null)
            {
                return;
            }

            // The hook runs before the delegate is added, so setup happens before the first
            // rendered frame.
            OnEnableShader();
            lightEffect.AddImageEffect(EffectImageDelegate);
            IsEnable = true;
        }

        protected virtual void OnEnableShader()
        {
        }

        public void DisableShader()
        {
            if (!IsEnable)
            {
                return;
            }

            LightFaceEffect lightEffect = MUInstance.LightEffect;
            if (lightEffect == null)
            {
                return;
            }

            OnDisableShader();
            lightEffect.RemoveImageEffect(EffectImageDelegate);
            IsEnable = false;
        }

        protected virtual void OnDisableShader()
        {
        }

        protected virtual void EffectImageDelegate(RenderTexture source, RenderTexture destination)
        {
        }
    }
}
