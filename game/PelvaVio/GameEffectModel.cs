/*
 * Configures a Render2DEffect resource that the base class loads by name or from an entity. Scale,
 * play count, auto-hide, camera size and offset are kept in fields and pushed to the resource by
 * AutoSet. The Scale setter also applies immediately once loading is complete. The effect is
 * centered on its bounds only once per resource.
 */
using UnityEngine;
using MUEngine.RenderModel;
using MUEngine;
using LightFace;
using Loader;
using PelvaVio;
using System;
using MUConstants;

namespace PelvaVio
{
    /// <summary>
    /// 特效相当于一个立即可以写进UI的模型
    /// </summary>
    public class GameEffectModel : GameRender2DComponent
    {
        /// <summary>
        /// Scales the effect and also the camera size set in AutoSet.
        /// </summary>
        private float mScale = 1f;
        private int mPlayCount = 0;
        private bool mAutoHide = false;
        private Vector2 mPosOffset = new Vector2();
        private float mCameraSize = 1f;


        public float Scale
        {
            set
            {
                mScale = value;
                if (mRes != null && mRes.LoadComplete)
                {
                    (mRes as Render2DEffect).SetScale(mScale);
                }
            }
            get
            {
                return mScale;
            }
        }

        public int PlayCount
        {
            set
            {
                mPlayCount = value;
            }
            get { return mPlayCount; }
        }

        public bool AutoHide
        {
            set
            {
                mAutoHide = value;                
            }
            get { return mAutoHide; }
        }

        public Vector2 PosOffset
        {
            set
            {
                mPosOffset = value;
            }
            get
            {
                return mPosOffset;
            }
        }

        public float CameraSize
        {
            get { return mCameraSize; }
            set { mCameraSize = value; }
        }

        public override void Load(string pname)
        {
            this.Load<Render2DEffect>(pname, null);
        }

        public override void LoadEntity(Entity e)
        {
            this.Load<Render2DEffect>(String.Empty, e);
        }

        public Entity Entity
        {
	        get 
	        {
                if (mRes != null)
		        {
			        return mRes.Entity;
		        }
                return null;
	        }
        }

        /// <summary>
        /// AutoSet casts mRes to Render2DEffect, which holds when the resource came from Load or
        /// LoadEntity.
        /// </summary>
        protected override void AutoSet()
        {
            (mRes as Render2DEffect).SetScale(mScale);
            (mRes as Render2DEffect).SetPlayCount(mPlayCount);
            (mRes as Render2DEffect).SetAutoHide(mAutoHide);

            // For example, a camera size of 1 and a scale of 2 give 1.
            SetCameraSize((mCameraSize * mScale) / 2);
            // The SetComplete guard means the offset is computed once. For example, a bounds
            // center of (0.5, 1) plus a PosOffset of (0, -1) gives (0.5, 0). Changing PosOffset
            // afterwards does not move the effect.
            if (!mRes.SetComplete)
            {
                mRes.SetComplete = true;
                Bounds bounds = mRes.GameObject.GetGameObjectBounds();
                Vector2 offSet = bounds.center;
                SetEntityRelativePos(offSet + mPosOffset);
            }
        }


        /// <summary>
        /// Returns the unscaled value, unlike the scaled size set in AutoSet.
        /// </summary>
        protected override float GetDefultCameraSize()
        {
            return mCameraSize;
        }

        public void SetDirty()
        {
            if (mRes != null)
            {
                (mRes as Render2DEffect).SetDirty();
            }
            
        }
    }


}
