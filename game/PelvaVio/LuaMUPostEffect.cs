/*
 * Pooled Lua wrapper around an engine post effect that also implements the post-effect interface
 * by forwarding. Create binds a pooled instance to the engine effect, and Dispose disposes the
 * engine effect and then returns the wrapper to the pool.
 */
using UnityEngine;
using System;
using LuaInterface;

namespace PelvaVio
{
    public class LuaMUPostEffect : MUEngine.IMUPostEffect, IDisposable
    {
        private MUEngine.IMUPostEffect innerPostEffect;
        
        public LuaMUPostEffect(){}
        public static LuaMUPostEffect Create(MUEngine.IMUPostEffect postEffect)
        {
            if(postEffect == null) return null;
            var ret = objectPool.Alloc();
            ret.innerPostEffect = postEffect;
            return ret;
        }
        
        public Material EffectMaterial {get {return innerPostEffect.EffectMaterial;}}
        public bool Enabled { get {return innerPostEffect.Enabled;} set {innerPostEffect.Enabled = value;}}
        
        /// <summary>
        /// Throws InvalidCastException if the engine effect does not implement IDisposable, and the
        /// wrapper then stays out of the pool. After a normal return, Create can reissue this
        /// instance.
        /// </summary>
        public void Dispose() 
        {
            ((IDisposable)innerPostEffect).Dispose();
            objectPool.Free(this);
        }
        
        public void Initialize(LightFaceEffect lfe) {innerPostEffect.Initialize(lfe); }
        public void Update(LightFaceEffect lfe) {innerPostEffect.Update(lfe); }
        public void UpdateMaterialParameter() {innerPostEffect.UpdateMaterialParameter(); }
        
        static private Utils.MemoryPool<LuaMUPostEffect> objectPool = new Utils.MemoryPool<LuaMUPostEffect>(200);
    }
}
