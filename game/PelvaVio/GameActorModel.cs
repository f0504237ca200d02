/*
 * Shows an actor model rendered into a 2D UI texture and lets the user spin it by dragging. Models
 * load by prefab name or from an existing entity, both as Render2DModel. AutoSet, an override of
 * the base class, scales the actor uniformly by mScale and frames it by ShowType (whole body,
 * upper half or head) by setting the camera size and the entity's relative position. Attachments
 * and rotation are forwarded to the Render2DModel, and each forwarder does nothing when no
 * resource is loaded.
 */
using UnityEngine;
using System;

using Debugger;
using CALTATRA;
using MUEngine;

namespace PelvaVio
{
    /// <summary>
    /// 角色模型显示
    /// </summary>
    public class GameActorModel : GameRender2DComponent
    {
        private const float DefaultHalfBodySize = 1;
        private const float DefaultBodySize = 2;
        private const float DefaultHeadSize = 0.4f;
        
        private bool mSetRot = true;//旋转标志位

        public float mScale = 1f;
        public float mRideHumanScale = 1f;
        public bool PlayAct { get; set; }//播放动作
        public bool SetRot { get {return mSetRot;} set {mSetRot = value;} }

        public int ShowType { get; set; }//显示类型(全身,半身,头部)
        public bool ForbidRotate { get; set; }//禁用旋转

        public float BodySize { get; set; }
        public float InitialAngle { get; set; }
        public float HorizontalAngle { get; set; }
        public float PosXOffset { get; set; }
        public float PosYOffset { get; set; }
        //部分大小为整数大小的局部大小
        public float BodySizeNonWhole { get; set; }

        //半身模式相关参数
        public float HalfBodySize { get; set; }
        public float HeadBodySize { get; set; }
        public float HalfInitialAngle { get; set; }
        public float HalfHorizontalAngle { get; set; }
        public float PosHalfXOffset { get; set; }
        public float PosHalfYOffset { get; set; }

        public float MScale
        {
            get { return mScale; }
            set { mScale = value; }
        }

        public float RideHumanScale
        {
            get { return mRideHumanScale; }
            set { mRideHumanScale = value; }
        }
        
        protected override void OnInit()
        {
            base.OnInit();
            AddDragCallBack(OnRotaModel);
        }

        /// <summary>
        /// A horizontal drag turns the model about the up axis by the negative x delta, but only
        /// when rotation is allowed, the resource has finished loading and a UI texture exists.
        /// </summary>
        private void OnRotaModel(GameObject go, Vector2 delta, Vector2 pos)
        {
            if (!ForbidRotate && mRes != null && mRes.LoadComplete && mUITex != null)
            {
                (mRes as Render2DModel).RotateModel(Vector3.up, -delta.x);
            }
        }

        public override void Load(string pname)
        {
            base.Load<Render2DModel>(pname, null);
        }

        /// <summary>
        /// Loads from an existing entity, passing an empty prefab name.
        /// </summary>
        public override void LoadEntity(Entity e)
        {
            base.Load<Render2DModel>(string.Empty, e);
        }

        public LuaEntity AddAttach(string name, string bd)
        {
            if (mRes != null)
            {
                return (mRes as Render2DModel).AddAttach(name, bd);
            }
            return null;
        }

        public void RemoveAttach(LuaEntity attach)
        {
            if (mRes != null)
            {
                Render2DModel res2d = mRes as Render2DModel;
                if (res2d != null)
                {
                    res2d.RemoveAttach(attach);
                }
            }
        }

        /// <summary>
        /// Null both when nothing is loaded and when the loaded entity is not an MUActorEntity.
        /// </summary>
        public MUActorEntity Entity
        {
            get
            {
                if (mRes != null)
                {
                    return mRes.Entity as MUActorEntity;
                }
                return null;
            }
        }

        public LuaMUActorEntity HumanRidingEntity
        {
            get
            {
                if (mRes != null)
                { 
                    return mRes.HumanRidingEntity;
                }
                return null;
            }
        }

        /// <summary>
        /// Camera size is half the chosen size times mScale, and the Y position is negative; e.g.
        /// Whole with BodySize 2, mScale 1.5 and zero offsets gives camera size 1.5 and position
        /// (0, -1.5), while Half with HalfBodySize 1, BodySizeNonWhole 1.6 and mScale 1 gives size
        /// 0.5 and Y = -(1.6 - 0.5) = -1.1 plus PosHalfYOffset.
        /// </summary>
        protected override void AutoSet()
        {
            MUActorEntity actor = Entity;
            if (actor != null)
            {
                float scale = mScale;
                actor.Scale = new Vector3(scale,scale,scale);				
                BodyShowType type = (BodyShowType)ShowType;
                Vector2 pos = Vector2.zero;
                float size = 0;
                if (type == BodyShowType.Half)
                {
                    size = HalfBodySize;
                    pos = new Vector2(PosHalfXOffset, -(BodySizeNonWhole - HalfBodySize / 2) * scale + PosHalfYOffset);
                }
                else if (type == BodyShowType.Head)
                {
                    size = HeadBodySize;
                    // Head framing reuses the half-body X offset and adds no Y offset.
                    pos = new Vector2(PosHalfXOffset, -(BodySizeNonWhole - HeadBodySize / 2) * scale);
                }
                else
                {
                    size = BodySize;
                    pos = new Vector2(PosXOffset, -BodySize * scale/ 2 + PosYOffset);
                }
                SetCameraSize(size*scale / 2);
                SetEntityRelativePos(pos);
            }            
        }

        public enum BodyShowType
        { 
            Whole,  //整体
            Half,   //上半身
            Head    //头
        }

        /// <summary>
        /// Ignored while SetRot is false or nothing is loaded.
        /// </summary>
        public void SetModelRotation(float x, float y)
        {
            if (SetRot && mRes != null)
            {
                (mRes as Render2DModel).SetModelRotation(x, y);
            }
        }

    }  
}
