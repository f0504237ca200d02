using System;
using UnityEngine;

namespace MUEngine
{
    /// <summary>
    /// A named log of the engine: messages, warnings, errors and exceptions.
    /// </summary>
    public interface IMULog
    {
        string Name { set; }
        void LogError(string msg);
        void LogException(Exception ex);
        void LogMsg(string msg);
        void LogWarning(string msg);
    }

    /// <summary>
    /// A full-screen effect of the game camera (LightFaceEffect): its material, switched on and
    /// off, set up once and updated each frame.
    /// </summary>
    public interface IMUPostEffect
    {
        Material EffectMaterial { get; }
        bool Enabled { get; set; }
        void Initialize(LightFaceEffect lfe);
        void Update(LightFaceEffect lfe);
        void UpdateMaterialParameter();
    }

    /// <summary>
    /// The Lua side's handle of an entity (Entity.LuaHandle): the scene runs its frame (Update
    /// after the entity's, LateUpdate after the camera's) and Destroy when the entity is deleted.
    /// </summary>
    public interface ILuaEntity
    {
        void Update();
        void LateUpdate();
        void Destroy();
    }
}
