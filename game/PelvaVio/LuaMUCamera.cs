/*
 * Wraps the engine camera for Lua, forwarding almost every property and method to one engine
 * camera bound by Create. Angle writes and SmoothAngle targets go through NormalCameraRad first,
 * so Lua can pass any radian value and the engine receives it folded into 0 to 2π. AngleV is a
 * write-only path that hands the raw value through. EnableLutify adds a guard and a preset load on
 * top of the engine's LightFaceEffect. Members that take or return entities convert between
 * LuaEntity and the engine entity.
 */
using System;
using UnityEngine;

namespace PelvaVio 
{
    public class LuaMUCamera
    {
        /// <summary>
        /// Engine camera that every member reads and writes; only Create sets it.
        /// </summary>
        private MUEngine.MUCameraX innerCamera;
        
        public LuaMUCamera(){}
        public static LuaMUCamera Create(MUEngine.MUCameraX camera)
        {
            // A null engine camera yields a null wrapper rather than one that would fail on first
            // access.
            if(camera == null) return null;
            return new LuaMUCamera{innerCamera = camera};
        }
        
        /// <summary>
        /// The setter folds the value with NormalCameraRad; the getter returns whatever the engine
        /// holds.
        /// </summary>
        public float Angle { get {return innerCamera.Angle;} set {innerCamera.Angle = NormalCameraRad(value); }}
        /// <summary>
        /// Write-only alternative to Angle that skips normalization, so -1 reaches the engine as -1
        /// instead of about 5.283.
        /// </summary>
        public float AngleV { set {innerCamera.Angle = value;} }
        public Camera Camera { get {return innerCamera.Camera; } set {innerCamera.Camera = value; }}
        public float Far { get {return innerCamera.Far; } set {innerCamera.Far = value; }}
        public float Fov { get {return innerCamera.Fov; } set {innerCamera.Fov = value; }}
        public bool IsSmooth { get {return innerCamera.IsSmooth; } set {innerCamera.IsSmooth = value; }}
        public float LookAtOffset { get {return innerCamera.LookAtOffset; } set {innerCamera.LookAtOffset = value; }}
        /// <summary>
        /// Each read wraps the engine's current target through LuaEntity.Get.
        /// </summary>
        public LuaEntity LookAtTarget { get {MUEngine.Entity cse = innerCamera.LookAtTarget; return LuaEntity.Get(cse);} }
        public float Near { get {return innerCamera.Near; } set {innerCamera.Near = value; }}
        public Vector3 Offset { get {return innerCamera.Offset; } set {innerCamera.Offset = value; }}
        public Vector3 OffsetSmooth { set {innerCamera.OffsetSmooth = value;}}
        public System.Action<Camera> OnMainCameraReseted { get { return innerCamera.OnMainCameraReseted; } set { innerCamera.OnMainCameraReseted = value; }}
        public Vector3 Position { get {return innerCamera.Position; } set {innerCamera.Position = value; }}
        public float Radius { get {return innerCamera.Radius; } set {innerCamera.Radius = value; }}
        public float Y { get {return innerCamera.Y; } set {innerCamera.Y = value; }}
        public float YOffset { set {innerCamera.YOffset = value;}}
        public bool EnableControl { get {return innerCamera.EnableControl; } set {innerCamera.EnableControl = value; }}
        public bool EnableLutify { set
            {
                // Without a LightFaceEffect the assignment is dropped silently, whether it turns
                // Lutify on or off.
                if (innerCamera.LightFaceEffect == null)
                {
                    return;
                }

                if (value)
                {
                    innerCamera.LightFaceEffect.LutifyEnable = true;
                    // Turning Lutify on always loads the l_1800 preset, replacing any preset
                    // chosen before.
                    innerCamera.LightFaceEffect.LoadLutifyPreset(LightFaceEffect.LutifyPresetID.l_1800);
                }
                else
                {
                    innerCamera.LightFaceEffect.LutifyEnable = false;
                }
            }
        }
        
        public void CacheValue(float radius, float y, float angle){}//暂不支持
        public void CacheValueOffset(Vector3 offset){} //暂不支持
        /// <summary>
        /// The Lua entity is unwrapped through CSEntity; speed defaults to 0.5 when Lua omits it.
        /// </summary>
        public void ChangeLookAt(LuaEntity entity, float speed = 0.5f) {innerCamera.ChangeLookAt(entity.CSEntity, speed); }
        public void DisableMoveCameras(){innerCamera.DisableMoveCameras(); }
        public void InterruptSmooth(){innerCamera.InterruptSmooth(); }
        
        public void LookAt(LuaEntity entity) {innerCamera.LookAt(entity.CSEntity); }
        public void LookAt(Vector3 pos, Vector3 up) {innerCamera.LookAt(pos,up); }
        public void PlayIntroAnimation(){innerCamera.PlayIntroAnimation(); }
        public void ResetToDefault(){innerCamera.ResetToDefault(); }
        
        public void EnterZoom(float time, float dis = 2) { innerCamera.EnterZoom(time, dis); }
        public void ForceSetEnterSceneParam(bool isBattle, bool isSmooth) { innerCamera.ForceSetEnterSceneParam(isBattle, isSmooth); }
        
        public void SetShift(float radius, float y, float angle) {innerCamera.SetShift(radius, y, angle); }
        public void Shake(float force, float spring, float attenuation, float existTime) {innerCamera.Shake(force, spring, attenuation, existTime); }
        /// <summary>
        /// Only the target angle is normalized; begin is passed to the engine as given.
        /// </summary>
        public void SmoothAngle(float value, float begin, float time) { var radValue = NormalCameraRad(value); innerCamera.SmoothAngle(radValue, begin, time); }
        public void SmoothOffset(Vector3 value, Vector3 begin, float time) { innerCamera.SmoothOffset(value, begin, time); }
        
        /// <summary>
        /// Folds a radian angle into 0 to 2π inclusive. It subtracts or adds whole turns, then
        /// shifts any negative result up by one turn. Examples: 7 becomes 7 − 6.2832 ≈ 0.717. −1 is
        /// untouched by both loops and becomes 6.2832 − 1 ≈ 5.283. Exactly 2π stays 2π because the
        /// loop test is strict, and −2π ends at 0. The loops run once per whole turn, so large
        /// inputs take proportionally more steps.
        /// </summary>
        private float NormalCameraRad(float value)
        {
            float radValue = value;
            var PI2 = 2 * 3.1415927f;
            while (radValue > PI2)
                radValue -= PI2;
            while (radValue < -PI2)
                radValue += PI2;
            if (radValue < 0)
                radValue = PI2 + radValue;
            return radValue;
        }
        
        public void SmoothRadius(float value, float begin, float time){ innerCamera.SmoothRadius(value, begin, time); }
        public void SmoothY(float value, float begin, float time) {innerCamera.SmoothY(value, begin, time); }
        
        public void RevertCameraParam(float smoothTime) { innerCamera.RevertCameraParam(smoothTime); }
        public void SetCameraParam(float camX,float camY,float distance, Vector3 offset, float acceleration, float smoothTime, float effectiveTime, float revertTime) { innerCamera.SetCameraParam(camX, camY, distance, offset, acceleration, smoothTime, effectiveTime, revertTime); }
        
    	/// <summary>
    	/// Defaults apply when Lua omits arguments: camX 25, camY 0, distance 14, followSpeed 2.
    	/// </summary>
    	public void BeginCameraFollow(float camX = 25,float camY = 0,float distance = 14,float followSpeed = 2) { innerCamera.BeginCameraFollow(camX, camY, distance, followSpeed); }
        public void EndCameraFollow(){ innerCamera.EndCameraFollow(); }

        public void EnableUpdate(bool enable, float smoothTime = 1){ innerCamera.EnableUpdate(enable, smoothTime); }
        public void SetCameraToStage(int stage, bool smooth = true){ innerCamera.SetCameraToStage(stage, smooth); }
        
    }
}
