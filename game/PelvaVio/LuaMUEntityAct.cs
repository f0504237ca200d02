/*
 * Pooled Lua wrapper around an engine entity action. Create takes an instance from a shared pool
 * and binds it to the engine object, members forward to it, and OnDispose returns the instance to
 * the pool.
 */
using UnityEngine;
using Utils;

namespace PelvaVio
{
    public class LuaMUEntityAct
    {
        private MUEngine.Implement.MUEntityAct innerEntityAct;
        
        public LuaMUEntityAct(){}
        public static LuaMUEntityAct Create(MUEngine.Implement.MUEntityAct entityAct) 
        { 
            if(entityAct == null) return null;
            // A reused instance has its previous engine object overwritten here, so nothing from
            // an earlier binding carries over.
            var ret = objectPool.Alloc();
            ret.innerEntityAct = entityAct; 
            return ret;
        }
        /// <summary>
        /// After this call a later Create can hand out this same instance, so the caller must stop
        /// using it.
        /// </summary>
        public void OnDispose() { objectPool.Free(this); }
        
        public float DistanceTowardsCamera { get {return innerEntityAct.DistanceTowardsCamera;} set {innerEntityAct.DistanceTowardsCamera = value; }}
        public float LiftTime { get {return innerEntityAct.LiftTime;} set {innerEntityAct.LiftTime = value; }}
        public Vector3 TargetPos { get {return innerEntityAct.TargetPos;} set {innerEntityAct.TargetPos = value; }}
        
        /// <summary>
        /// Unwraps the Lua entity to its engine entity before adding it as a target.
        /// </summary>
        public void AddTarget(LuaEntity entity) {innerEntityAct.AddTarget(entity.CSEntity); }
        public void ClearTarget(){ innerEntityAct.ClearTarget(); }
        public void Stop(){ innerEntityAct.Stop(); }
        
        public void SetStepParam(int index, string name, object value){ innerEntityAct.SetStepParam(index, name, value); }
        public object GetStepParam(int index, string name){ return innerEntityAct.GetStepParam(index, name); }
        
        static private MemoryPool<LuaMUEntityAct> objectPool = new MemoryPool<LuaMUEntityAct>(200);
    }
}
