using MUEngine;
using System;
using System.Collections.Generic;
using UnityEngine;
using Utils;
using MUEngine.Implement;
using PrilaTia;

namespace PelvaVio
{
    /// <summary>
    /// 对Engine.Entity的封装，输出给lua时减少反射
    /// </summary>
    public class LuaEntity : ILuaEntity
    {
        #region Variable
        // hold inner entity
        private Entity innerEntity;

        /// <summary>
        /// auto curvy move
        /// </summary>
        public AutoCurvyMove curvyMove = null;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is riding.
        /// </summary>
        public bool IsRiding;

        /// <summary>
        /// The m angle.
        /// </summary>
        private float mAngle = 0;

        /// <summary>
        /// These names match the shaderName values of the MaterialEffectInfo fields below, so
        /// change both together.
        /// </summary>
        private const string DissolveShaderName = "GOE/PBRDissolve";
        private const string FlowLightShaderName = "GOE/PBRFlowLight";
        private const string GrayShaderName = "GOE/Gray";

        // hold object pool
        private static MemoryPool<LuaEntity> objectPool = new MemoryPool<LuaEntity>(200);
        #endregion

        #region creator & destroyer
        /// <summary>
        /// Create a specified entity.
        /// </summary>
        /// <returns>The create.</returns>
        /// <param name="entity">Entity.</param>
        public static LuaEntity Create(Entity entity)
        {
            // A null entity gives null, which the script side sees as nil.
            if (entity == null)
                return null;
            // Instances come from the shared pool that Destroy returns them to. Only the entity
            // link is set here.
            var res = objectPool.Alloc();
            res.InitializeLuaEntity(entity);
            return res;
        }

        /// <summary>
        /// Get the specified entity.
        /// </summary>
        /// <returns>The get.</returns>
        /// <param name="entity">Entity.</param>
        public static LuaEntity Get(Entity entity)
        {
            if (entity == null)
                return null;
            // Creates the wrapper once and caches it on the entity. Later calls for the same
            // entity return the same wrapper.
            if (entity.LuaHandle == null)
                entity.LuaHandle = Create(entity);
            // "as" yields null if the entity's handle holds some other kind of object.
            return entity.LuaHandle as LuaEntity;
        }

        /// <summary>
        /// inner entity.
        /// </summary>
        /// <value>The entity.</value>
        public virtual Entity CSEntity { get { return innerEntity; } }

        /// <summary>
        /// initialize engine params
        /// </summary>
        /// <param name="entity">real entity</param>
        protected virtual void InitializeLuaEntity(Entity entity)
        {
            // Both links must be set, or Get would create a second wrapper for the same entity.
            // Overrides should call this base method.
            entity.LuaHandle = this;
            innerEntity = entity;
        }

        /// <summary>
        /// destroy current instance
        /// </summary>
        public virtual void Destroy()
        {
            // The wrapper goes back to the pool for reuse, so callers must drop their references
            // after this call.
            objectPool.Free(this);
            curvyMove = null;
        }

        /// <summary>
        /// update method
        /// </summary>
        public virtual void Update() { }

        /// <summary>
        /// Lates the update.
        /// </summary>
        public virtual void LateUpdate() { }
        #endregion

        #region properties

        /// <summary>
        /// Gets the name of the resource.
        /// </summary>
        /// <value>The name of the resource.</value>
        public string ResName { get { return ((ObjectRes)innerEntity).Name; } set { ((ObjectRes)innerEntity).Name = value; } }

        /// <summary>
        /// Gets the instance ID.
        /// </summary>
        /// <value>The I.</value>
        public int ID { get { return innerEntity.ID; } }

        /// <summary>
        /// Gets or sets a value indicating whether [cast shadow].
        /// </summary>
        /// <value><c>true</c> if [cast shadow]; otherwise, <c>false</c>.</value>
        public ShadowLevel CastShadow { set { innerEntity.SetShadowLevel(value); } }

        /// <summary>
        /// Gets the game object.
        /// </summary>
        /// <value>The game object.</value>
        public GameObject GameObject { get { return ((GameObjectRes)innerEntity).GameObject; } }

        /// <summary>
        /// Gets or sets the layer.
        /// </summary>
        /// <value>The layer.</value>
        public int Layer { get { return innerEntity.Layer; } set { innerEntity.Layer = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PelvaVio.LuaEntity"/> is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        public virtual bool Visible { get { return innerEntity.Visible; } set { innerEntity.Visible = value; } }

        /// <summary>
        /// Gets or sets the orientation.
        /// </summary>
        /// <value>The orientation.</value>
        public Vector3 Orientation { get { return innerEntity.Orientation; } set { innerEntity.Orientation = value; } }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public Transform Parent { get { return innerEntity.Parent; } set { innerEntity.Parent = value; } }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>The position.</value>
        public Vector3 Position { get { return innerEntity.Position; } set { innerEntity.Position = value; } }

        /// <summary>
        /// Gets or sets the rotation.
        /// </summary>
        /// <value>The rotation.</value>
        public Quaternion Rotation { get { return innerEntity.Rotation; } set { innerEntity.Rotation = value; } }

        /// <summary>
        /// Gets or sets the scale.
        /// </summary>
        /// <value>The scale.</value>
        public Vector3 Scale { get { return innerEntity.Scale; } set { innerEntity.Scale = value; } }
        /// <summary>
        /// Sets the scale.
        /// </summary>
        /// <returns>The scale.</returns>
        /// <param name="x">The x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        /// <param name="z">The z coordinate.</param>
        public void SetScale(float x, float y, float z)
        {
            innerEntity.Scale = new Vector3(x, y, z);
        }

        /// <summary>
        /// Gets or sets the angle.
        /// </summary>
        /// <value>The angle.</value>
        public float Angle
        {
            // Yaw in degrees around the Y axis. It is stored here and not read back from Rotation,
            // so setting Rotation or Orientation directly leaves Angle unchanged.
            get { return mAngle; }
            // Example: an Angle of 90 gives Quaternion.Euler(0, 90, 0), which turns forward
            // (0,0,1) into (1,0,0).
            set { mAngle = value; Rotation = Quaternion.Euler(0, mAngle, 0); }
        }

        /// <summary>
        /// Rotate the specified axis and x.
        /// </summary>
        /// <param name="axis">Axis.</param>
        /// <param name="x">The x coordinate.</param>
        public void Rotate(Vector3 axis, float x)
        {
            // The cast assumes the inner entity is a GameObjectRes. The call does nothing while
            // there is no GameObject. Transform.Rotate takes degrees around a local-space axis.
            if (((GameObjectRes)innerEntity).GameObject == null) return;
            ((GameObjectRes)innerEntity).GameObject.transform.Rotate(axis, x);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [render visible].
        /// </summary>
        /// <value><c>true</c> if [render visible]; otherwise, <c>false</c>.</value>
        public bool RenderVisible { get { return innerEntity.RenderVisible; } set { innerEntity.RenderVisible = value; } }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public int Priority { get { return (int)((ObjectRes)innerEntity).Priority; } set { ((ObjectRes)innerEntity).Priority = (LoadPriority)value; } }

        /// <summary>
        /// Gets or sets the on load resource.
        /// </summary>
        /// <value>The on load resource.</value>
        public Action OnLoadResource
        {
            get { return innerEntity.OnLoadResource; }
            // Setting a non-null handler adds it to any existing ones instead of replacing them.
            // Only null clears all of them.
            set
            {
                if (value == null)
                {
                    innerEntity.OnLoadResource = null;
                }
                else
                {
                    // Removing the handler before adding it keeps a repeated assignment of the
                    // same delegate from subscribing twice.
                    innerEntity.OnLoadResource -= value;
                    innerEntity.OnLoadResource += value;
                }
            }
        }
        #endregion

        #region LuaPublic

        /// <summary>
        /// Adds the attach.
        /// </summary>
        /// <param name="attach">Attach.</param>
        /// <param name="bd">The bd.</param>
        public void AddAttach(LuaEntity attach, string bd)
        {
            // attach must not be null, because its inner entity is read directly.
            innerEntity.AddAttach(attach.innerEntity, bd);
        }

        /// <summary>
        /// Adds the attach.
        /// </summary>
        /// <param name="attach">Attach.</param>
        /// <param name="tm">Tm.</param>
        public void AddAttach(LuaEntity attach, Transform tm)
        {
            innerEntity.AddAttach(attach.innerEntity, tm);
        }

        /// <summary>
        /// Adds the attach.
        /// </summary>
        /// <returns>The attach.</returns>
        /// <param name="name">Name.</param>
        /// <param name="bd">The bd.</param>
        public LuaEntity AddAttach(string name, string bd)
        {
            // Goes through Get so the child gets its cached wrapper. A null result from the engine
            // becomes null here.
            Entity entity = innerEntity.AddAttach(name, bd);
            return Get(entity);
        }

        /// <summary>
        /// Adds the attach.
        /// </summary>
        /// <returns>The attach.</returns>
        /// <param name="name">Name.</param>
        /// <param name="tm">Tm.</param>
        public LuaEntity AddAttach(string name, Transform tm)
        {
            Entity entity = innerEntity.AddAttach(name, tm);
            return Get(entity);
        }

        /// <summary>
        /// Gets the attch by identifier.
        /// </summary>
        /// <returns>The attch by identifier.</returns>
        /// <param name="id">Identifier.</param>
        public LuaEntity GetAttchById(int id)
        {
            Entity entity = innerEntity.GetAttchById(id);
            return Get(entity);
        }

        /// <summary>
        /// Removes the attach.
        /// </summary>
        /// <param name="attach">Attach.</param>
        /// <param name="noDelete">If set to <c>true</c> no delete.</param>
        public void RemoveAttach(LuaEntity attach, bool noDelete = false)
        {
            // noDelete defaults to false. This does not touch the removed entity's wrapper.
            innerEntity.RemoveAttach(attach.innerEntity, noDelete);
        }

        /// <summary>
        /// Load this instance.
        /// </summary>
        public void Load()
        {
            ((ObjectRes)innerEntity).Load();
        }

        /// <summary>
        /// Reloads the resources.
        /// </summary>
        public void Reload() {
            ((ObjectRes)innerEntity).Reload();
        }

        /// <summary>
        /// Pause this instance.
        /// </summary>
        public void Pause()
        {
            innerEntity.Pause();
        }

        /// <summary>
        /// Restart this instance.
        /// </summary>
        public void Restart()
        {
            innerEntity.Restart();
        }

        /// <summary>
        /// Sets the speed.
        /// </summary>
        /// <param name="speed">Speed.</param>
        public void SetSpeed(float speed)
        {
            innerEntity.SetSpeed(speed);
        }

        /// <summary>
        /// Originals the shader.
        /// </summary>
        public void OriginalShader()
        {
            innerEntity.OriginalShader();
        }

        /// <summary>
        /// Applies the force.
        /// </summary>
        /// <param name="vertical">Vertical.</param>
        /// <param name="horizon">Horizon.</param>
        /// <param name="localForceDir">Local force dir.</param>
        /// <param name="mass">Mass.</param>
        /// <param name="drag">Drag.</param>
        public void ApplyForce(float vertical, float horizon, Vector3 localForceDir, float mass = 2.0f, float drag = 1.8f)
        {
            innerEntity.ApplyForce(vertical, horizon, localForceDir, mass, drag);
        }

        /// <summary>
        /// Applies the explosion force.
        /// </summary>
        /// <param name="force">Force.</param>
        /// <param name="explosionPos">Explosion position.</param>
        /// <param name="explosionRadius">Explosion radius.</param>
        /// <param name="upwardsModifier">Upwards modifier.</param>
        /// <param name="mass">Mass.</param>
        /// <param name="drag">Drag.</param>
        public void ApplyExplosionForce(float force, Vector3 explosionPos, float explosionRadius, float upwardsModifier, float mass = 2.0f, float drag = 1.8f)
        {
            innerEntity.ApplyExplosionForce(force, explosionPos, explosionRadius, upwardsModifier, mass, drag);
        }

        /// <summary>
        /// Calcs the physices.
        /// </summary>
        public void CalcPhysices() {
            innerEntity.CalcPhysices();
        }

        /// <summary>
        /// Adds the physics force.
        /// </summary>
        /// <param name="srcpos">Srcpos.</param>
        /// <param name="force">Force.</param>
        /// <param name="force_adjust_y">Force adjust y.</param>
        /// <param name="force_adjust_angle">Force adjust angle.</param>
        /// <param name="force_type">Force type.</param>
        /// <param name="force_height">Force height.</param>
        /// <param name="force_if_top">Force if top.</param>
        /// <param name="force_if_middle">Force if middle.</param>
        /// <param name="force_if_bottom">Force if bottom.</param>
        public void AddPhysicsForce(Vector3 srcpos, float force, float force_adjust_y, float force_adjust_angle, int force_type, int force_height, float force_if_top = 0.0f,
            float force_if_middle = 0.0f, float force_if_bottom = 0.0f)
        {
            innerEntity.AddPhysicsForce(srcpos, force, force_adjust_y, force_adjust_angle, force_type, force_height, force_if_top, force_if_middle, force_if_bottom);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [enable physics].
        /// </summary>
        /// <value><c>true</c> if [enable physics]; otherwise, <c>false</c>.</value>
        public bool EnablePhysics { get { return innerEntity.EnablePhysics; } set { innerEntity.EnablePhysics = value; } }

        /// <summary>
        /// Gets or sets a value indicating whether [enable collid].
        /// </summary>
        /// <value><c>true</c> if [enable collid]; otherwise, <c>false</c>.</value>
        public bool EnableCollid { get { return innerEntity.EnableCollid; } set { innerEntity.EnableCollid = value; } }

        /// <summary>
        /// Shared by every LuaEntity. Parameters written for one entity stay in the dictionary
        /// until the next write.
        /// </summary>
        static MaterialEffectInfo DissolveShader = new MaterialEffectInfo()
        {
            shaderName = "GOE/PBRDissolve",
            name = "溶解消失",
            materialName = "all",
            bTransparent = true,
            Priority = EShaderPriority.CommonEffect,
            materialFloatParamDic = new Dictionary<string, float>() { }
        };

        /// <summary>
        /// Shared by every LuaEntity. ChangeMaterialColor overwrites its color and strength on each
        /// call.
        /// </summary>
        static MaterialEffectInfo FlowLightShader = new MaterialEffectInfo()
        {
            shaderName = "GOE/PBRFlowLight",
            materialName = "all",
            Priority = EShaderPriority.CommonEffect,
            materialColorParamDic = new Dictionary<string, Color>(),
            materialFloatParamDic = new Dictionary<string, float>(),
            name = "表面颜色",
        };

        /// <summary>
        /// Shared by every LuaEntity, like the dissolve info above.
        /// </summary>
        static MaterialEffectInfo GrayShader = new MaterialEffectInfo()
        {
            shaderName = "GOE/Gray",
            name = "置灰",
            materialName = "all",
            Priority = EShaderPriority.CommonEffect,
            materialFloatParamDic = new Dictionary<string, float>() { }
        };


        /// <summary>
        /// Plaies the dissolve.
        /// </summary>
        public void PlayDissolve()
        {
            // _time is the start moment in seconds since the current scene loaded. It is written
            // before ReplaceShader so the swap sees the new value.
            DissolveShader.materialFloatParamDic["_time"] = Time.timeSinceLevelLoad;
            innerEntity.ReplaceShader(DissolveShader);
        }

        /// <summary>
        /// Changes the color of the material.
        /// </summary>
        /// <param name="color">Color.</param>
        /// <param name="strength">Strength.</param>
        public void ChangeMaterialColor(string color, float strength)
        {
            // Both parameters go into the shared FlowLightShader before the swap, so the last
            // caller's values are the ones present.
            FlowLightShader.materialColorParamDic["_LColor"] = color.HexToColor();
            FlowLightShader.materialFloatParamDic["_L"] = strength;
            innerEntity.ReplaceShader(FlowLightShader);
        }

        /// <summary>
        /// Sets the gray.
        /// </summary>
        public void SetGray()
        {
            // Same pattern as PlayDissolve: the start time is stored first, then the shader is
            // swapped.
            GrayShader.materialFloatParamDic["_time"] = Time.timeSinceLevelLoad;
            innerEntity.ReplaceShader(GrayShader);
        }

        #endregion
    }
}
