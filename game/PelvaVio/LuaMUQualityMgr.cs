/*
 * Lua-facing quality manager: it reads the current level from a bound engine quality manager and
 * switches levels through Main.Instance.SetMUQuality. Before each switch it toggles the post
 * effects of all 2D cameras, but only when the level actually changes: on for Wonderful and Hight,
 * off for Low and Mid. Instances come from a shared pool via Create and go back with OnDispose.
 */
using UnityEngine;
using LuaInterface;
using Utils;
using MUEngine;
using MUEngine.Implement;

namespace PelvaVio
{
    public class LuaMUQualityMgr : MUQualityMgr
    {
        private MUQualityMgr innerQualityMgr;
        
        public LuaMUQualityMgr(){}
        public static LuaMUQualityMgr Create(MUQualityMgr goeQualityMgr)
        {
            if(goeQualityMgr == null) return null;
            var ret = objectPool.Alloc();
            ret.innerQualityMgr = goeQualityMgr;
            return ret;
        }
        public void OnDispose() { objectPool.Free(this); }
        
        public bool CanCacheObject { get {return innerQualityMgr.CanCacheObject;} }
        public int CurQualityType()
        {
            QualityType type = innerQualityMgr.CurQualityType();
            // Lua never sees plain Mid: an engine Mid is reported as Mid_FSAA, and the enum is
            // returned as its integer value.
            if (type == QualityType.Mid)
                type = QualityType.Mid_FSAA;  //lua需求区分有没有FSAA
            return (int)type;
        }

        public void WonderfulQuality() 
        {
            // When the level is already Wonderful the camera post effects are left untouched, but
            // SetMUQuality is still called.
            if (innerQualityMgr.CurQualityType() != QualityType.Wonderful)
            {
                Render2DCameraMgr.Instance.SetAllCameraPostEffectActive(true);
            }

			Main.Instance.SetMUQuality(MUEngine.QualityType.Wonderful);
        }
        public void HeightQuality() 
        {
            if (innerQualityMgr.CurQualityType() != QualityType.Hight)
            {
                Render2DCameraMgr.Instance.SetAllCameraPostEffectActive(true);
            }
            Main.Instance.SetMUQuality(MUEngine.QualityType.Hight);
        }
        public void LowQuality(bool isForLogin) 
        {
            if (innerQualityMgr.CurQualityType() != QualityType.Low)
            {
                Render2DCameraMgr.Instance.SetAllCameraPostEffectActive(false);
            }
            Main.Instance.SetMUQuality(MUEngine.QualityType.Low);
        }
        public void MidQuality() 
        {
            // Mid and Mid_FSAA both count as already mid, so switching between them leaves post
            // effects alone; the level set is always Mid_FSAA.
            if (innerQualityMgr.CurQualityType() != QualityType.Mid_FSAA && innerQualityMgr.CurQualityType() != QualityType.Mid)
            {
                Render2DCameraMgr.Instance.SetAllCameraPostEffectActive(false);
            }
            Main.Instance.SetMUQuality(MUEngine.QualityType.Mid_FSAA);
        }

        static private MemoryPool<LuaMUQualityMgr> objectPool = new MemoryPool<LuaMUQualityMgr>(200);
    }

}
