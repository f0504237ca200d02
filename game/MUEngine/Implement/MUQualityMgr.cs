using UnityEngine;

namespace MUEngine.Implement
{
    /// <summary>
    /// The quality tier in force, handed on to the rendering (LightFaceEffect) as its terrain
    /// quality level. Objects are cached (CanCacheObject) above the Low tier. There is one tier,
    /// the engine's: every manager (the Lua wrapper too) reads and sets the same one.
    /// </summary>
    public class MUQualityMgr
    {
        static QualityType current = QualityType.Hight;

        public bool CanCacheObject { get { return current != QualityType.Low; } }

        public QualityType CurQualityType()
        {
            return current;
        }

        public void WonderfulQuality() { Set(QualityType.Wonderful, TerrainXQualityLevel.Wonderful, false); }
        public void HeightQuality() { Set(QualityType.Hight, TerrainXQualityLevel.High, false); }
        public void MidQuality() { Set(QualityType.Mid_FSAA, TerrainXQualityLevel.Mid, false); }
        public void FakeMidQuality() { Set(QualityType.Mid, TerrainXQualityLevel.FakeMid, false); }
        public void LowQuality(bool isForLogin = false) { Set(QualityType.Low, TerrainXQualityLevel.Low, isForLogin); }

        void Set(QualityType type, TerrainXQualityLevel level, bool isForLogin)
        {
            current = type;
            LightFaceEffect.SetQuality(level, isForLogin);
        }
    }
}
