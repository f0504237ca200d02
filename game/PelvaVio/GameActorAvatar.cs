/*
 * Hosts a scene actor inside a UI component. The prefab name, scale, local position, rotation and
 * shader effect are stored here and pushed onto the actor by OnLoadRes once it loads. A new prefab
 * name discards the old actor and loads a new one through MURoot.Scene, either at once when the
 * component is visible or later in OnShow. The actor is deleted when the scene is left, through
 * the handler subscribed in OnInit, and also by Dispose, which unsubscribes that handler first.
 */
using UnityEngine;
using System;
using MUEngine;

namespace PelvaVio
{
    public class GameActorAvatar : GameUIComponent
    {
        /// <summary>
        /// Null whenever no actor is loaded; DisposeActor deletes it from the scene and clears it,
        /// and PrefabName and OnShow replace it.
        /// </summary>
        protected MUEngine.MUActorEntity actor;
        private string prefabName;
        /// <summary>
        /// localPos, scale, yaw, pitch and cachedInfo keep the last requested values so OnLoadRes
        /// can apply them to an actor that finishes loading later.
        /// </summary>
        private Vector3 localPos = Vector3.zero;
        private Vector3 scale = Vector3.one;
        private float yaw;
        private float pitch;
        private MaterialEffectInfo cachedInfo;

        /// <summary>
        /// Overriding this to false leaves the actor's layer untouched both when it loads and when
        /// it is disposed.
        /// </summary>
        protected virtual bool IsSetLayer
        {
            get { return true; }
        }

        protected virtual bool IsSetParent
        {
            get { return true; }
        }

        /// <summary>
        /// Called through MUUtility.SafeInvoke at the end of every load, after parent, scale,
        /// position, layer and rotation are applied but before the cached shader effect.
        /// </summary>
        public Action OnLoadAction { get; set; }

        protected override void OnInit()
        {
            var scene = MURoot.Scene;
            scene.OnLeaveScene += DisposeActor;
        }

        public override void Dispose()
        {
            base.Dispose();
            var scene = MURoot.Scene;
            scene.OnLeaveScene -= DisposeActor;
            DisposeActor();
        }

        /// <summary>
        /// Clears prefabName even when no actor exists, so a later OnShow loads nothing until a
        /// name is set again; callers that replace the actor save the name around this call for
        /// that reason.
        /// </summary>
        public virtual void DisposeActor()
        {
            if (actor != null)
            {
                actor.StopAct(null);
                if (IsSetLayer)
                {
                    actor.Layer = LayerDef.Player;
                    if (actor.GameObject != null)
                    {
                        GameObjectUtil.SetLayer(actor.GameObject, LayerDef.Player, true);
                    }
                }
                MURoot.Scene.DelEntity(actor);
                actor = null;
            }
            prefabName = string.Empty;
        }

        /// <summary>
        /// The setter always stores the value, so an actor loaded afterwards gets it in OnLoadRes;
        /// the getter prefers the live actor's scale.
        /// </summary>
        public Vector3 ActorScale
        {
            get
            {
                if (actor != null) return actor.Scale;
                return scale;
            }
            set
            {
                scale = value;
                if (actor != null)
                {
                    actor.Scale = value;
                }
            }
        }

        public Vector3 LocalPosition
        {
            get
            {
                if (actor != null && actor.GameObject != null) return actor.GameObject.transform.localPosition;
                return localPos;
            }
            set
            {
                localPos = value;
                if (actor != null && actor.GameObject != null)
                {
                    actor.GameObject.transform.localPosition = localPos;
                }
            }
        }


        public string PrefabName
        {
            set
            {
                // Setting the same name does nothing; while the component is hidden only the name
                // is stored, and OnShow creates the actor when the component appears.
                if (prefabName != value)
                {
                    if (Visible)
                    {
                        DisposeActor();
                        prefabName = value;
                        actor = MURoot.Scene.AddActor();
                        actor.OnLoadResource += OnLoadRes;
                        actor.Name = value;
                        actor.Load();
                    }
                    else
                    {
                        prefabName = value;
                    }
                }
            }
        }

        public override void OnShow(object param)
        {
            base.OnShow(param);
            // Reloads when no actor exists or its name differs from prefabName; an empty
            // prefabName leaves the current actor as it is.
            if (actor == null || actor.Name != prefabName)
            {
                if (!string.IsNullOrEmpty(prefabName))
                {
                    var pendingName = prefabName;
                    DisposeActor();
                    prefabName = pendingName;
                    actor = MURoot.Scene.AddActor();
                    actor.OnLoadResource += OnLoadRes;
                    actor.Name = prefabName;
                    actor.Load();
                }
            }
        }

        public Transform getBindPoint(string name)
        {
            if (actor.GameObject == null) return null;
            return actor.GetBindPoint(name);
        }

        protected virtual void OnLoadRes()
        {
            if (IsSetParent)
            {
                actor.Parent = this.gameObject.transform;
            }
            actor.Scale = scale;
            if (actor.GameObject != null)
            {
                actor.GameObject.transform.localPosition = localPos;
            }
            if (IsSetLayer)
            {
                actor.Layer = 5;
            }
            SetRotationSub(yaw, pitch);
            MUUtility.SafeInvoke(OnLoadAction);
            ReplaceShader(cachedInfo);
        }

        public void SetRotation(float yaw, float pitch)
        {
            this.yaw = yaw;
            this.pitch = pitch;
            if (actor != null && actor.GameObject)
            {
                SetRotationSub(yaw, pitch);
            }
        }

        protected void SetRotationSub(float yaw, float pitch)
        {
            // Yaw about Y is applied first, then pitch about X; LookRotation of +Z is the
            // identity, so for example yaw 90 and pitch 0 give a plain 90 degree turn about Y.
            var dir = new Vector3(0, 0, 1);
            var oldRot = Quaternion.Euler(0, yaw, 0);
            var rot = Quaternion.Euler(pitch, 0, 0) * oldRot;
            rot = Quaternion.Inverse(Quaternion.LookRotation(dir)) * rot;
            dir = rot * dir;
            if (actor != null && actor.GameObject)
            {
                actor.GameObject.transform.localRotation = rot;
            }
        }

        public void PlayACT(string act)
        {
            if (actor != null && actor.GameObject)
            {
                actor.PlayAct(act, ActType.ACT_NONE, 1f);
            }
        }

        public void ReplaceShader(MaterialEffectInfo info)
        {
            // An empty or null effect name is ignored; without a loaded GameObject the info goes
            // to cachedInfo, which is never cleared, so OnLoadRes reapplies it on every later
            // load.
            if (string.IsNullOrEmpty(info.name))
            {
                return;
            }
            if (actor != null && actor.GameObject != null)
            {
                if (actor.IsOriginalShader() == false)
                {
                    actor.OriginalShader();
                }
                actor.ReplaceShader(info, null);
            }
            else
            {
                cachedInfo = info;
            }
        }
    }
}
