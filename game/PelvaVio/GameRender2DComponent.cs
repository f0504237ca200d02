using System;
using UnityEngine;
using UnityEngine.UI;
using MUEngine;
using MUEngine.RenderModel;

namespace PelvaVio
{
    /// <summary>
    /// Shows a model or effect in the UI: a Render2DRes (Render2DModel for models, Render2DEffect
    /// for effects) loads it in front of its own camera, which draws into a texture of this
    /// object's size; the object's RawImage shows that texture once the load is complete. Then
    /// AutoSet frames it and onLoadComplete runs.
    /// </summary>
    public class GameRender2DComponent : GameUIComponent
    {
        protected Render2DRes mRes;
        protected RawImage mUITex;
        public Action onLoadComplete;
        private float mTexAlpha = 1f;
        private int mIdxUIMaterial;

        public GameRender2DComponent()
        {
        }

        /// <summary>The prefab shown (empty for an entity given by the script).</summary>
        public string PrefabName { get; private set; }

        public bool LoadComplete
        {
            get { return mRes != null && mRes.LoadComplete; }
        }

        public float TexAlpha
        {
            get { return mTexAlpha; }
            set
            {
                mTexAlpha = value;
                if (mUITex != null)
                {
                    Color c = mUITex.color;
                    c.a = value;
                    mUITex.color = c;
                }
            }
        }

        /// <summary>Which of the materials of the object's UiMaterial the RawImage draws with.</summary>
        public int IdxUIMaterial
        {
            get { return mIdxUIMaterial; }
            set
            {
                mIdxUIMaterial = value;
                UiMaterial mats = gameObject.GetComponent<UiMaterial>();
                if (mUITex != null && mats != null && mats.MaterialArr != null && value >= 0 && value < mats.MaterialArr.Length)
                    mUITex.material = mats.MaterialArr[value];
            }
        }

        protected override void OnInit()
        {
            base.OnInit();
            mUITex = gameObject.GetComponent<RawImage>();
            if (mUITex != null)
                mUITex.enabled = false;
        }

        public virtual void Load(string pname)
        {
            Load<Render2DModel>(pname, null);
        }

        public virtual void LoadEntity(Entity e)
        {
            Load<Render2DModel>(string.Empty, e);
        }

        /// <summary>Shows a prefab (pname) or an entity (e) with a new resource of type T, dropping the one shown.</summary>
        protected void Load<T>(string pname, Entity e) where T : Render2DRes, new()
        {
            DisposeModel();
            PrefabName = pname;
            Vector2 size = Widget != null ? Widget.rect.size : new Vector2(256f, 256f);
            T res = new T();
            mRes = res;
            res.OnLoadComplete = () => OnResLoaded(res);
            res.Load(pname, e, Mathf.Max(1, (int)size.x), Mathf.Max(1, (int)size.y), GetDefultCameraSize());
        }

        private void OnResLoaded(Render2DRes res)
        {
            if (res != mRes || gameObject == null)
                return;
            if (mUITex != null)
            {
                mUITex.texture = res.RenderTexture;
                mUITex.enabled = true;
                TexAlpha = mTexAlpha;
            }
            AutoSet();
            if (onLoadComplete != null)
                onLoadComplete();
        }

        /// <summary>Frames what was loaded (camera size, position); subclasses do it their way.</summary>
        protected virtual void AutoSet()
        {
        }

        protected virtual float GetDefultCameraSize()
        {
            return 1f;
        }

        /// <summary>The half height, in world units, that the camera shows.</summary>
        public void SetCameraSize(float size)
        {
            if (mRes != null)
                mRes.SetCameraSize(size);
        }

        /// <summary>Moves what is shown relative to the camera's centre.</summary>
        public void SetEntityRelativePos(Vector2 pos)
        {
            if (mRes != null)
                mRes.SetEntityRelativePos(pos);
        }

        /// <summary>Seats an actor on the shown model at its bind point.</summary>
        public void SetHumanRidingEntity(LuaMUActorEntity actor, string bindPoint)
        {
            if (mRes != null)
                mRes.SetHumanRidingEntity(actor, bindPoint);
        }

        /// <summary>Shows an entity the script has loaded already.</summary>
        public void SetLoadedEntity(LuaEntity entity)
        {
            if (entity != null)
                LoadEntity(entity.CSEntity);
        }

        public void DisposeModel()
        {
            if (mRes != null)
            {
                Render2DRes res = mRes;
                mRes = null;
                res.OnLoadComplete = null;
                res.Dispose();
            }
            if (mUITex != null)
            {
                mUITex.texture = null;
                mUITex.enabled = false;
            }
        }

        public override void Dispose()
        {
            DisposeModel();
            onLoadComplete = null;
            base.Dispose();
        }
    }
}
