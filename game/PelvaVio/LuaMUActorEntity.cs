/*
 * Wraps an MUActorEntity for Lua scripts: instances come from a shared pool through Create or Get,
 * most members forward straight to the inner actor, and the class adds screen-space UI tracking,
 * animator mirroring onto bound attachments, a foot effect, head IK and warning shapes.
 * InitializeLuaEntity subscribes to the actor's resource-load event. When that fires, OnLoadedRes
 * picks head and foot bind points and installs a UIAutoVisible whose callback, SetUIVisible,
 * drives the bound name, HP and dialog widgets. LateUpdate then reprojects those widgets each
 * frame; they share one growing diffHeight and the static battle flag IsBattlingByLua. Destroy
 * returns the object to the pool and resets per-instance state so the next Create starts from a
 * blank binding.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Utils;
using LuaInterface;
using MUEngine;
using MUEngine.Implement;
namespace PelvaVio
{
    public class LuaMUActorEntity : LuaEntity
    {
        /// <summary>
        /// One pool shared by all wrappers. Create allocates from it and Destroy hands the instance
        /// back, so any per-actor field has to be reset in InitializeLuaEntity or Destroy or it
        /// carries over to the next actor.
        /// </summary>
        private static MemoryPool<LuaMUActorEntity> objectPool = new MemoryPool<LuaMUActorEntity>(200);
        /// <summary>
        /// Cached by OpenDy. CloseDy acts only on this cached component, so it does nothing until
        /// OpenDy has found one.
        /// </summary>
        DyHelper m_dy;
        /// <summary>
        /// Pairs one UI widget with the panel it is drawn on. enable is recomputed by both property
        /// setters and is true only while both are non-null. visible holds the last visibility this
        /// class applied to the widget.
        /// </summary>
        class BindUINode
        {
            private GameUIComponent _uiComp;
            public bool enable;
            private GamePanel _uiParent;
            /// <summary>
            /// A fresh node starts visible, but Clear sets this to false, so reused nodes stay
            /// hidden until a Bind call copies the camera visibility in.
            /// </summary>
            public bool visible = true;

            /// <summary>
            /// Assigning null here or to uiParent drops enable to false. Assigning the second of
            /// the pair turns enable on regardless of an earlier SetUIEnable(false), which is why
            /// the head and HP Bind methods call SetUIEnable afterwards.
            /// </summary>
            public GameUIComponent uiComp
            {
                get { return _uiComp; }
                set
                {
                    _uiComp = value;
                    if (_uiComp != null && _uiParent != null)
                    {
                        enable = true;
                    }
                    else
                    {
                        enable = false;
                    }
                }
            }

            public GamePanel uiParent
            {
                get { return _uiParent; }
                set
                {
                    _uiParent = value;
                    if (_uiParent != null && _uiComp != null)
                    {
                        enable = true;
                    }
                    else
                    {
                        enable = false;
                    }
                }
            }

            /// <summary>
            /// Registers a one-shot listener on Unity's static
            /// RectTransform.reapplyDrivenProperties event. Removing before adding keeps at most
            /// one registration per node, even if a widget is bound repeatedly. The listener
            /// removes itself once the event reports this node's widget.
            /// </summary>
            public void toResetPos()
            {
                if(_uiComp != null)
                {
                    RectTransform.reapplyDrivenProperties -= onRectTransformReapply;
                    RectTransform.reapplyDrivenProperties += onRectTransformReapply;
                }
            }

            /// <summary>
            /// Unsubscribes first so the static event no longer references the node. _uiComp is
            /// cleared through the field but uiParent through its setter, whose recomputation
            /// leaves enable false either way.
            /// </summary>
            public void Clear()
            {
                RectTransform.reapplyDrivenProperties -= onRectTransformReapply;
                enable = false;
                _uiComp = null;
                uiParent = null;
                visible = false;
            }

            /// <summary>
            /// Events for other RectTransforms are ignored; only the bound widget ends the
            /// subscription.
            /// </summary>
            void onRectTransformReapply(RectTransform driven)
            {
                if(_uiComp != null && _uiComp.Widget == driven)
                {
                    RectTransform.reapplyDrivenProperties -= onRectTransformReapply;
                }
            }
        }

        /// <summary>
        /// Single value shared by every binding; each Bind call that takes a dist overwrites it.
        /// </summary>
        private float uiVisibleDist = 15f;

        public LuaMUActorEntity() {}

        /// <summary>
        /// The name, attribute, HP and pop-dialog widgets each have one fixed node that is reused
        /// across pool cycles via Clear. Damage widgets are a growable list of freshly created
        /// nodes.
        /// </summary>
        BindUINode uiHead = new BindUINode();
        BindUINode uiAttrHead = new BindUINode();
        BindUINode uiHp = new BindUINode();
        BindUINode uiPopDialog = new BindUINode();
        List<BindUINode> uiDamageList = new List<BindUINode>();

        /// <summary>
        /// Returns null for a null actor; otherwise takes a pooled instance and rebinds it. It does
        /// not set actorEntity.LuaHandle, so callers that want the cached per-actor wrapper use
        /// Get.
        /// </summary>
        public static LuaMUActorEntity Create(MUActorEntity actorEntity)
        {
            if (actorEntity == null)
            {
                return null;
            }
            LuaMUActorEntity entity = objectPool.Alloc();
            entity.InitializeLuaEntity(actorEntity);
            return entity;
        }

        /// <summary>
        /// Lazily creates one wrapper per actor and caches it on LuaHandle, so repeated calls
        /// return the same object. If LuaHandle already holds a different LuaEntity subtype, the
        /// as-cast yields null.
        /// </summary>
        public static LuaMUActorEntity Get(MUActorEntity actorEntity)
        {
            if (actorEntity == null)
            {
                return null;
            }
            if (actorEntity.LuaHandle == null)
            {
                actorEntity.LuaHandle = Create(actorEntity);
            }
            return actorEntity.LuaHandle as LuaMUActorEntity;
        }

        // 判断是否是战斗的时候
        public static bool IsBattlingByLua { get; set; }

        /// <summary>
        /// Vertical offset added above the actor's pivot when placing widgets. It is replaced by a
        /// larger measured height d only while its current value is still at most headMaxHeight.
        /// Example with headMaxHeight 0: a first d of 1.8 sets it to 1.8 because 0 &lt;= 0, and a
        /// later d of 2.0 is ignored because 1.8 &gt; 0. Only InitializeLuaEntity and Destroy reset
        /// it to 0.
        /// </summary>
        float diffHeight = 0;
        /// <summary>
        /// Set only by AddCollider when it creates the capsule. With headMaxHeight 2, diffHeight
        /// can go from 1.8 to 2.5 once, then stops growing because 2.5 &gt; 2. InitializeLuaEntity
        /// and Destroy leave this value as it is.
        /// </summary>
        float headMaxHeight = 0;
        /// <summary>
        /// headTrans drives the HP, damage and dialog heights; footTrans drives the name label and
        /// points at the head bind point outside battle. The t_ fields keep the raw lookups so
        /// LateUpdate can re-point footTrans when the battle flag flips.
        /// </summary>
        Transform headTrans;
        Transform footTrans;
        Transform t_head_Trans;
        Transform t_foot_Trans;
        /// <summary>
        /// Reports the camera visibility last pushed by UIAutoVisible into SetUIVisible, not the
        /// render state of the model.
        /// </summary>
        public override bool Visible
        {
            get { return _uiVisible; }
        }

        /// <summary>
        /// Height added to footTrans when placing the name in battle; the result replaces the
        /// diffHeight-based position rather than adding to it.
        /// </summary>
        public float BattleHeadOffsetY { get; set; }

        /// <summary>
        /// Position at the last name update; LateUpdate skips reprojection when neither the actor
        /// nor the camera has moved since.
        /// </summary>
        Vector3 _lastPos;
        private bool bEnableSceneDark = false;

        RootMotion.FinalIK.HeadIKAdder headIK = null;

        private bool _uiVisible;
        /// <summary>
        /// The UIAutoVisible chosen in OnLoadedRes. Its Visible seeds widget visibility on binding,
        /// and when it is missing SetUIEnable forces the name and HP widgets hidden.
        /// </summary>
        private UIAutoVisible _visibleScript;
        private LuaEntity mFootEffectEntity;
        private GameObject warningObj;
        private GameObject warningCricleObj;
        /// <summary>
        /// Typed view of the wrapped actor, set by InitializeLuaEntity; most forwarding members
        /// dereference it directly.
        /// </summary>
        private MUActorEntity innerActorEntity;
        /// <summary>
        /// Per-instance copy of the static flag, compared in LateUpdate to detect a switch into or
        /// out of battle.
        /// </summary>
        private bool _isBattlingByLua;
        /// <summary>
        /// Remembers the requested foot-effect motion so it can be applied after the effect's
        /// GameObject finishes loading.
        /// </summary>
        private bool _curvyMoving;
        private float dialogOffsetX = 10f;
        private float dialogOffsetY = 30f;
        /// <summary>
        /// Binders keyed by a caller-chosen name, with one entry per key. attachListInDic holds the
        /// actor subset of these entries, and the animation calls below are repeated on each of
        /// them.
        /// </summary>
        private Dictionary<string, Entity> attachDic = new Dictionary<string, Entity>();
        private List<MUActorEntity> attachListInDic = new List<MUActorEntity>();
        private string mFootEffectName = string.Empty;
        /// <summary>
        /// Last value passed to SetUIEnable. It starts true, Destroy restores it to true, and it is
        /// re-applied after head or HP binding and after resources load.
        /// </summary>
        private bool mIsForceShowUIName = true;

        public override Entity CSEntity
        {
            get { return innerActorEntity; }
        }

        /// <summary>
        /// Setting null clears every subscriber on the inner actor. Any other value is removed and
        /// then added, so assigning the same delegate twice leaves a single subscription.
        /// </summary>
        public Action OnLoadedAllElements
        {
            get { return innerActorEntity.OnLoadedAllElements; }
            set
            {
                if (value == null)
                {
                    innerActorEntity.OnLoadedAllElements = null;
                    return;
                }
                innerActorEntity.OnLoadedAllElements -= value;
                innerActorEntity.OnLoadedAllElements += value;
            }
        }

        public Action MoveToFinishCallback
        {
            get { return innerActorEntity.MoveToFinishCallback; }
        }

        public List<Vector3> GetCurMovePath()
        {
            return innerActorEntity.GetCurMovePath();
        }

        public Vector3 GetMoveTargetPos()
        {
            return innerActorEntity.GetMoveTargetPos();
        }

        /// <summary>
        /// Applies the show/hide override to the name and HP widgets. Without a bound component or
        /// a visibility script, the node is forced disabled and hidden. Disabling clears enable, so
        /// later SetUIVisible callbacks skip the node and it stays hidden until re-enabled.
        /// </summary>
        public void SetUIEnable(bool enable)
        {
            mIsForceShowUIName = enable;
            if (uiHead.uiComp == null || _visibleScript == null)
            {
                uiHead.enable = false;
                uiHead.visible = false;
            }
            else
            {
                uiHead.enable = enable;
                if (enable)
                {
                    uiHead.visible = _visibleScript.Visible;
                    // The force variant places the label even when visible is false, so it is
                    // already in position when the camera callback later shows it.
                    ForceUpdateNamePos(CSEntity.Position);
                    uiHead.uiComp.Visible = uiHead.visible;
                }
                else
                {
                    uiHead.uiComp.Visible = false;
                    uiHead.visible = false;
                }
            }
            if (uiHp.uiComp == null || _visibleScript == null)
            {
                uiHp.enable = false;
                uiHp.visible = false;
            }
            else
            {
                uiHp.enable = enable;
                if (enable)
                {
                    uiHp.visible = _visibleScript.Visible;
                    uiHp.uiComp.Visible = uiHp.visible;
                }
                else
                {
                    uiHp.uiComp.Visible = false;
                    uiHp.visible = false;
                }
            }
        }

        /// <summary>
        /// Runs on every pool allocation. It clears widget bindings and cached bind points left
        /// from the previous actor, then subscribes to collision and resource-load events.
        /// Remove-then-add keeps one subscription if the same actor is initialised again. Bind
        /// points are looked up later in OnLoadedRes, once the model exists.
        /// </summary>
        protected override void InitializeLuaEntity(Entity entity)
        {
            base.InitializeLuaEntity(entity);
            innerActorEntity = entity as MUActorEntity;
            uiHead.Clear();
            uiAttrHead.Clear();
            uiHp.Clear();
            uiPopDialog.Clear();
            uiDamageList.Clear();
            diffHeight = 0;
            headTrans = null;
            footTrans = null;
            t_head_Trans = null;
            t_foot_Trans = null;

            innerActorEntity.OnCollision -= csharpEntityOnCollisionHandler;
            innerActorEntity.OnCollision += csharpEntityOnCollisionHandler;

            innerActorEntity.OnLoadResource -= OnLoadedRes;
            innerActorEntity.OnLoadResource += OnLoadedRes;
        }

        /// <summary>
        /// Runs after the actor's resources load. Head uses t_head, falling back to the self bind
        /// point. Foot uses t_foot in battle and t_head otherwise, falling back to head. Only one
        /// UIAutoVisible stays enabled: the foot one in battle and the head one otherwise. It is
        /// added if missing, the other is disabled, and its CamVisibleCallBack feeds SetUIVisible.
        /// </summary>
        void OnLoadedRes()
        {
            if (CSEntity == null || CSEntity.GameObject == null)
            {
                return;
            }
            t_head_Trans = CSEntity.GetBindPoint("t_head");
            t_foot_Trans = CSEntity.GetBindPoint("t_foot");
            headTrans = t_head_Trans;
            if(headTrans == null)
            {
                headTrans = CSEntity.GetBindPoint("self");
            }
            footTrans = IsBattlingByLua ? t_foot_Trans : t_head_Trans;
            if(footTrans == null)
            {
                footTrans = headTrans;
            }

            var headVisibleScript = headTrans.GetComponent<UIAutoVisible>();
            var footVisibleScript = footTrans.GetComponent<UIAutoVisible>();

            if(IsBattlingByLua)
            {
                if(headVisibleScript != null)
                {
                    headVisibleScript.enabled = false;
                }
                if(footVisibleScript == null)
                {
                    footVisibleScript = footTrans.gameObject.AddComponent<UIAutoVisible>();
                }
                else
                {
                    footVisibleScript.enabled = true;
                }
                _visibleScript = footVisibleScript;
                _visibleScript.CamVisibleCallBack = SetUIVisible;
            }
            else
            {
                if(footVisibleScript != null)
                {
                    footVisibleScript.enabled = false;
                }
                if (headVisibleScript == null)
                {
                    headVisibleScript = headTrans.gameObject.AddComponent<UIAutoVisible>();
                }
                else
                {
                    headVisibleScript.enabled = true;
                }
                _visibleScript = headVisibleScript;
                _visibleScript.CamVisibleCallBack = SetUIVisible;
            }

            // Re-applied because the visibility script has just been replaced, and the nodes'
            // visible values must be re-read from it.
            SetUIEnable(mIsForceShowUIName);

            // Initial placement so the widgets do not wait for the first LateUpdate that detects
            // movement.
            Vector3 entityPos = CSEntity.Position;

            UpdateNamePos(entityPos);
            UpdateHpPos(entityPos);
            _lastPos = entityPos;
        }

        /// <summary>
        /// Hands the instance back to the pool, then resets UI nodes, bind points, event
        /// subscriptions, attachment collections, the visibility callback, warning objects and the
        /// foot-effect and IK references. innerActorEntity keeps its reference until the next
        /// InitializeLuaEntity replaces it. The foot effect is only forgotten here; this method
        /// does not delete it from the actor.
        /// </summary>
        public override void Destroy()
        {
            objectPool.Free(this);
            CloseDy();
            uiHead.Clear();
            uiAttrHead.Clear();
            uiHp.Clear();
            uiPopDialog.Clear();
            uiDamageList.Clear();

            diffHeight = 0f;
            headTrans = null;
            footTrans = null;
            t_head_Trans = null;
            t_foot_Trans = null;

            innerActorEntity.OnCollision -= csharpEntityOnCollisionHandler;
            innerActorEntity.OnLoadResource -= OnLoadedRes;

            attachDic.Clear();
            attachListInDic.Clear();

            if(_visibleScript != null)
            {
                // The UIAutoVisible lives on the actor's bind point, so detaching the callback
                // stops it from calling into this instance after the instance is reused for
                // another actor.
                _visibleScript.CamVisibleCallBack = null;
            }
            mIsForceShowUIName = true;
            _lastPos = Vector3.zero;
            if(warningObj != null) {
                GameObject.Destroy(warningObj);
                warningObj = null;
            }
            if (warningCricleObj != null) {
                GameObject.Destroy(warningCricleObj);
                warningCricleObj = null;
            }
            mFootEffectEntity = null;
            mFootEffectName = string.Empty;
            headIK = null;
        }

        /// <summary>
        /// Invokes the inner actor's OnCollision delegate directly, passing the other wrapper's C#
        /// entity.
        /// </summary>
        private void luaEntityOnCollisionHandler(LuaEntity luaEntity)
        {
            innerActorEntity.OnCollision(luaEntity.CSEntity);
        }

        /// <summary>
        /// Bridges C# collisions to Lua: the colliding Entity is wrapped by LuaEntity.Get before
        /// the Lua-facing OnCollision is called. Nothing happens when no handler is set.
        /// </summary>
        private void csharpEntityOnCollisionHandler(Entity entity)
        {
            if (OnCollision != null)
            {
                OnCollision(LuaEntity.Get(entity));
            }
        }

        /// <summary>
        /// Per-frame widget tracking. Damage and HP widgets follow the actor only in battle, and
        /// the dialog follows it always. The name follows only while the camera reports the actor
        /// visible and either the camera or the actor moved. Example: a stationary actor under a
        /// still camera returns before UpdateNamePos.
        /// </summary>
        public override void LateUpdate()
        {
            AnimalsMod.SetTarget();

            Vector3 entityPos = CSEntity.Position;
            // Re-points footTrans when the static flag changes. This path has no fallback, so a
            // missing bind point leaves footTrans null, and the name then uses the plain pivot
            // height.
            if(_isBattlingByLua != IsBattlingByLua)
            {
                footTrans = IsBattlingByLua ? t_foot_Trans : t_head_Trans;
                _isBattlingByLua = IsBattlingByLua;
            }
            if (_isBattlingByLua)
            {
                UpdateDamagePos(entityPos);
                UpdateHpPos(entityPos);
            }
            UpdateDialogPos(entityPos);
            if (_uiVisible == false)
            {
                return;
            }

            if (CameraControlX.HasChangePosition == false && entityPos == _lastPos)
            {
                return;
            }

            _lastPos = entityPos;

            UpdateNamePos(entityPos);
        }

        /// <summary>
        /// Callback from UIAutoVisible. Only enabled nodes are touched, so widgets switched off by
        /// SetUIEnable(false) or not fully bound keep their state. HP and dialog share the name's
        /// visibility.
        /// </summary>
        private void SetUIVisible(bool visible)
        {
            _uiVisible = visible;
            if (uiHead.enable)
            {
                uiHead.visible = visible;
                uiHead.uiComp.Visible = visible;
            }
            if (uiHp.enable)
            {
                uiHp.visible = visible;
                uiHp.uiComp.Visible = visible;
            }
            if (uiPopDialog.enable)
            {
                uiPopDialog.visible = visible;
                uiPopDialog.uiComp.Visible = visible;
            }
        }

        /// <summary>
        /// Viewport test: x and y must lie in 0..1, and z, which WorldToViewportPoint returns as
        /// world distance from the camera, must lie between the near and far clip planes. A point
        /// behind the camera has negative z and fails.
        /// </summary>
        private bool IsPosVisible(Vector3 entityPos)
        {
            bool isVisible = true;
            Camera camera = Camera.main;
            Vector3 position = camera.WorldToViewportPoint(entityPos);
            if (position.x < 0 || position.x > 1 || position.y < 0 || position.y > 1 ||
                position.z < camera.nearClipPlane || position.z > camera.farClipPlane)
            {
                isVisible = false;
            }
            return isVisible;
        }

        /// <summary>
        /// 操作UI Name组件者，必须自行检验Camera<br/>
        /// Special Reset,for headIK<br/>
        /// <b>目标Entity，夯定死，站定死，Pos都没动，不准强制调用UpdateNamePos!</b>
        /// </summary>
        /// <param name="entityPos"></param>
        void ForceUpdateNamePos(Vector3 entityPos)
        {
            // Unlike UpdateNamePos, this ignores enable and visible and needs only a component, so
            // it can pre-place a hidden widget. uiParent must already be bound, because its canvas
            // and rect are read below.
            if (null == uiHead.uiComp)
            {
                return;
            }
            Camera mainCam = Camera.main;
            if(mainCam == null)
            {
                return;
            }
            // Outside battle the label sits diffHeight above the pivot, with diffHeight grown from
            // the footTrans height. In battle it is placed at footTrans plus BattleHeadOffsetY
            // instead, though diffHeight is still updated.
            if (footTrans)
            {
                float d = footTrans.position.y - entityPos.y;
                if (diffHeight < d && diffHeight <= headMaxHeight)
                {
                    diffHeight = d;
                }
                entityPos.y += diffHeight;
                if (IsBattlingByLua)
                {
                    Vector3 _pos = footTrans.position;
                    _pos.y += BattleHeadOffsetY;
                    entityPos = _pos;
                }
            }
            // Converts pixels to canvas units and shifts the origin by half the parent's size.
            // Example: screen point (960, 540) with scaleFactor 1.5 gives (640, 360); a 1280 by
            // 720 parent rect then subtracts (640, 360), giving (0, 0), the panel centre.
            Vector3 screenPos = mainCam.WorldToScreenPoint(entityPos);
            entityPos = screenPos / uiHead.uiParent.Canvas.scaleFactor;
            Rect r = uiHead.uiParent.Transform.rect;
            entityPos.x = entityPos.x - r.width * 0.5f;
            entityPos.y = entityPos.y - r.height * 0.5f;
            // The depth from WorldToScreenPoint is dropped here; it was divided along with x and y
            // above.
            entityPos.z = 0;
            uiHead.uiComp.Widget.anchoredPosition3D = entityPos;
            // Copies the world position rather than the anchored one, so the attribute widget
            // lines up with the name even under a different parent.
            if (uiAttrHead.enable)
            {
                uiAttrHead.uiComp.Widget.position = uiHead.uiComp.Widget.position;
            }
        }

        /// <summary>
        /// Same placement as ForceUpdateNamePos, but it returns unless the node is both enabled and
        /// visible; this is how LateUpdate skips hidden labels.
        /// </summary>
        void UpdateNamePos(Vector3 entityPos)
        {
            if (!uiHead.enable || !uiHead.visible)
            {
                return;
            }
            if(Camera.main == null)
            {
                return;
            }
            if (footTrans)
            {
                float d = footTrans.position.y - entityPos.y;
                if (diffHeight < d && diffHeight <= headMaxHeight)
                {
                    diffHeight = d;
                }
                entityPos.y += diffHeight;
                if (IsBattlingByLua)
                {
                    Vector3 _pos = footTrans.position;
                    _pos.y += BattleHeadOffsetY;
                    entityPos = _pos;
                }
            }
            Vector3 screenPos = Camera.main.WorldToScreenPoint(entityPos);
            entityPos = screenPos / uiHead.uiParent.Canvas.scaleFactor;
            Rect r = uiHead.uiParent.Transform.rect;
            entityPos.x = entityPos.x - r.width * 0.5f;
            entityPos.y = entityPos.y - r.height * 0.5f;
            entityPos.z = 0;
            uiHead.uiComp.Widget.anchoredPosition3D = entityPos;
            if (uiAttrHead.enable)
            {
                uiAttrHead.uiComp.Widget.position = uiHead.uiComp.Widget.position;
            }
        }

        /// <summary>
        /// One anchor is computed from the first damage node's parent and widget, raised by half
        /// that widget's height, and applied to every node. A node moves only if the new anchor or
        /// its current anchored position lies inside its parent's half-extents. Widgets outside the
        /// panel at both positions stay where they are. diffHeight grows from headTrans here, not
        /// footTrans.
        /// </summary>
        void UpdateDamagePos(Vector3 entityPos)
        {
            if (null == uiDamageList)
            {
                return;
            }
            if (uiDamageList.Count > 0 && Camera.main != null)
            {
                if (headTrans != null)
                {
                    float d = headTrans.position.y - entityPos.y;
                    if (diffHeight < d && diffHeight <= headMaxHeight)
                    {
                        diffHeight = d;
                    }
                    entityPos.y += diffHeight;
                }

                BindUINode damageTemp = uiDamageList[0];
                Vector3 screenPos = Camera.main.WorldToScreenPoint(entityPos);
                entityPos = screenPos / damageTemp.uiParent.Canvas.scaleFactor;
                Rect r = damageTemp.uiParent.Transform.rect;
                entityPos.x = entityPos.x - r.width * 0.5f;
                entityPos.y = entityPos.y - r.height * 0.5f + damageTemp.uiComp.Height * 0.5f;
                entityPos.z = 0;
                for (int i = 0; i < uiDamageList.Count; i++)
                {
                    BindUINode _uiDamageTemp = uiDamageList[i];
                    // IsPosInScreen treats anchored positions as centre-origin, matching the
                    // half-size shift above.
                    var inScreen = IsPosInScreen(entityPos, _uiDamageTemp.uiParent.Transform.rect);
                    if (inScreen || IsPosInScreen(_uiDamageTemp.uiComp.Widget.anchoredPosition3D, _uiDamageTemp.uiParent.Transform.rect))
                    {
                        _uiDamageTemp.uiComp.Widget.anchoredPosition3D = entityPos;
                    }
                }
            }
        }

        /// <summary>
        /// Places the HP widget diffHeight above the pivot, growing diffHeight from headTrans.
        /// LateUpdate calls it each frame in battle, and OnLoadedRes calls it once after load.
        /// </summary>
        void UpdateHpPos(Vector3 entityPos)
        {
            if (!uiHp.enable || !uiHp.visible)
            {
                return;
            }
            if(Camera.main == null)
            {
                return;
            }
            if (headTrans != null)
            {
                float d = headTrans.position.y - entityPos.y;
                if (diffHeight < d && diffHeight <= headMaxHeight)
                {
                    diffHeight = d;
                }
                entityPos.y += diffHeight;
            }
            Vector3 screenPos = Camera.main.WorldToScreenPoint(entityPos);
            entityPos = screenPos / uiHp.uiParent.Canvas.scaleFactor;
            Rect r = uiHp.uiParent.Transform.rect;
            entityPos.x = entityPos.x - r.width * 0.5f;
            entityPos.y = entityPos.y - r.height * 0.5f;
            entityPos.z = 0;
            uiHp.uiComp.Widget.anchoredPosition3D = entityPos;
        }

        /// <summary>
        /// Variant that needs only a component and ignores enable and visible. It is used on
        /// binding and when the widget's visibility changes.
        /// </summary>
        void ForceUpdateHpPos(Vector3 entityPos)
        {
            if (null == uiHp.uiComp)
            {
                return;
            }
            if(Camera.main == null)
            {
                return;
            }
            if (headTrans != null)
            {
                float d = headTrans.position.y - entityPos.y;
                if (diffHeight < d && diffHeight <= headMaxHeight)
                {
                    diffHeight = d;
                }
                entityPos.y += diffHeight;
            }
            Vector3 screenPos = Camera.main.WorldToScreenPoint(entityPos);
            entityPos = screenPos / uiHp.uiParent.Canvas.scaleFactor;
            Rect r = uiHp.uiParent.Transform.rect;
            entityPos.x = entityPos.x - r.width * 0.5f;
            entityPos.y = entityPos.y - r.height * 0.5f;
            entityPos.z = 0;
            uiHp.uiComp.Widget.anchoredPosition3D = entityPos;
        }

        /// <summary>
        /// Gated on the widget's own Visible flag rather than the node's visible, and shifted up by
        /// dialogOffsetY canvas units (30) above the head height. The enable test comes first, so
        /// uiComp is read only when both component and parent are bound.
        /// </summary>
        void UpdateDialogPos(Vector3 entityPos)
        {
            if (!uiPopDialog.enable || !uiPopDialog.uiComp.Visible)
            {
                return;
            }
            if(Camera.main == null)
            {
                return;
            }
            if (headTrans != null)
            {
                float d = headTrans.position.y - entityPos.y;
                if (diffHeight < d && diffHeight <= headMaxHeight)
                {
                    diffHeight = d;
                }
                entityPos.y += diffHeight;
            }
            Vector3 screenPos = Camera.main.WorldToScreenPoint(entityPos);
            entityPos = screenPos / uiPopDialog.uiParent.Canvas.scaleFactor;
            Rect r = uiPopDialog.uiParent.Transform.rect;
            entityPos.x = entityPos.x - r.width * 0.5f;
            entityPos.y = entityPos.y - r.height * 0.5f + dialogOffsetY;
            entityPos.z = 0;
            uiPopDialog.uiComp.Widget.anchoredPosition3D = entityPos;
        }

        /// <summary>
        /// Assigned as OnVisibleChange of the name and HP widgets. With a visibility script
        /// present, both widgets are re-placed at once and _lastPos is refreshed; Unity's bool test
        /// also treats a destroyed script as absent. Without one, the widgets are deactivated, but
        /// only if the actor has not moved since the last update.
        /// </summary>
        private void OnUIVisibleChange()
        {
            Vector3 entityPos = CSEntity.Position;
            if (_visibleScript)
            {
                _lastPos = entityPos;
                ForceUpdateHpPos(entityPos);
                ForceUpdateNamePos(entityPos);
            }
            else if (_lastPos == entityPos)
            {
                if (uiHead.uiComp != null)
                {
                    uiHead.uiComp.SetActive(false);
                }
                if (uiHp.uiComp != null)
                {
                    uiHp.uiComp.SetActive(false);
                }
            }
        }

        public bool ClientDetour
        {
            get { return innerActorEntity.ClientDetour; }
            set { innerActorEntity.ClientDetour = value; }
        }

        public bool RotateUpVector
        {
            get { return innerActorEntity.RotateUpVector; }
            set { innerActorEntity.RotateUpVector = value; }
        }

        public float MoveSpeed
        {
            get { return innerActorEntity.MoveSpeed; }
            set { innerActorEntity.MoveSpeed = value; }
        }

        public float MoveSpeedPercent
        {
            get { return innerActorEntity.MoveSpeedPercent; }
            set { innerActorEntity.MoveSpeedPercent = value; }
        }

        public bool CombatStateMove
        {
            get { return innerActorEntity.CombatStateMove; }
            set { innerActorEntity.CombatStateMove = value; }
        }

        public bool RotateSmooth
        {
            get { return innerActorEntity.RotateSmooth; }
            set { innerActorEntity.RotateSmooth = value; }
        }

        public Quaternion RealRotation
        {
            get { return innerActorEntity.RealRotation; }
        }

        public float RotationSpeed
        {
            get { return innerActorEntity.RotationSpeed; }
            set { innerActorEntity.RotationSpeed = value; }
        }

        public bool IsRotationSpeedUniform
        {
            get { return innerActorEntity.IsRotationSpeedUniform; }
            set { innerActorEntity.IsRotationSpeedUniform = value; }
        }

        public float MoveRoationSpeed
        {
            get { return innerActorEntity.MoveRotationSpeed; }
            set { innerActorEntity.MoveRotationSpeed = value; }
        }

        public float MovePathRoationSpeed
        {
            get { return innerActorEntity.MovePathRotationSpeed; }
            set { innerActorEntity.MovePathRotationSpeed = value; }
        }

        public bool MoveSmooth
        {
            get { return innerActorEntity.MoveSmooth; }
            set { innerActorEntity.MoveSmooth = value; }
        }

        public string AnimationPrefix
        {
            get { return innerActorEntity.AnimationPrefix; }
            set { innerActorEntity.AnimationPrefix = value; }
        }

        public bool IsMoving
        {
            get { return innerActorEntity.IsMoving; }
        }

        public bool CheckAndSetPosition(ref Vector3 pos)
        {
            return innerActorEntity.CheckAndSetPosition(ref pos);
        }

        /// <summary>
        /// Exposed as int for Lua. Values are cast straight to Place_Type, so an int with no
        /// matching member is stored as it is; CheckHeightType below works the same way.
        /// </summary>
        public int PlaceType
        {
            get { return (int)innerActorEntity.PlaceType; }
            set { innerActorEntity.PlaceType = (Place_Type)value; }
        }

        public int CheckHeightType
        {
            get { return (int)innerActorEntity.CheckHeightType; }
            set { innerActorEntity.CheckHeightType = (Check_Height_Type)value; }
        }

        public float HeightOffset
        {
            get { return innerActorEntity.HeightOffset; }
            set { innerActorEntity.HeightOffset = value; }
        }

        public float ConstHeightOffset
        {
            get { return innerActorEntity.ConstHeightOffset; }
            set { innerActorEntity.ConstHeightOffset = value; }
        }

        public Action<List<Vector3>, Vector3, Vector3> OnUserMoveCurve
        {
            get { return innerActorEntity.OnUserMoveCurve; }
            set { innerActorEntity.OnUserMoveCurve = value; }
        }

        public Action<Vector3> OnUserStopCurve
        {
            get { return innerActorEntity.OnUserStopCurve; }
            set { innerActorEntity.OnUserStopCurve = value; }
        }

        public Action<float> OnCloseToGround
        {
            get { return innerActorEntity.OnCloseToGround; }
            set { innerActorEntity.OnCloseToGround = value; }
        }

        public Action<Vector3, Vector3> OnUserMoveTo
        {
            get { return innerActorEntity.OnUserMoveTo; }
            set { innerActorEntity.OnUserMoveTo = value; }
        }

        public Action OnUserStopMove
        {
            get { return innerActorEntity.OnUserStopMove; }
            set { innerActorEntity.OnUserStopMove = value; }
        }

        public Action OnUserBeginMove
        {
            get { return innerActorEntity.OnUserBeginMove; }
            set { innerActorEntity.OnUserBeginMove = value; }
        }

        public Action<int> OnUserPosFlagsChange
        {
            get { return innerActorEntity.OnUserPosFlagsChange; }
            set { innerActorEntity.OnUserPosFlagsChange = value; }
        }

        public Action<Vector3, Vector3> OnUserJumpTo
        {
            get { return innerActorEntity.OnUserJumpTo; }
            set { innerActorEntity.OnUserJumpTo = value; }
        }

        public void OnJumpEnd(bool bReached)
        {
            innerActorEntity.OnJumpEnd(bReached);
        }

        public void RotateAngle(float degree)
        {
            innerActorEntity.RotateAngle(degree);
        }

        public Action<LuaEntity> OnCollision { get; set; }

        public float AnimationSpeed
        {
            get { return innerActorEntity.AnimationSpeed; }
            set { innerActorEntity.AnimationSpeed = value; }
        }

        public float DefaultMoveSpeed
        {
            get { return innerActorEntity.DefaultMoveSpeed; }
            set { innerActorEntity.DefaultMoveSpeed = value; }
        }

        /// <summary>
        /// time defaults to -1 and is passed to the actor unchanged; the created effect is returned
        /// as its Lua wrapper.
        /// </summary>
        public LuaEntity AddEffect(string name, string BindPoint, float time = -1f)
        {
            Entity effect = innerActorEntity.AddEffect(name, BindPoint, time);
            return LuaEntity.Get(effect);
        }

        public void DelEffect(string name)
        {
            innerActorEntity.DelEffect(name);
        }

        public void MoveDir(float degree)
        {
            innerActorEntity.MoveDir(degree);
        }

        public void StopMoveDir()
        {
            innerActorEntity.StopMoveDir();
        }

        /// <summary>
        /// Both screen-move calls forward to MoveToScreenAndGetNear and copy the returned path into
        /// an array for Lua.
        /// </summary>
        public Vector3[] MoveToScreen(float x, float y, Action onReach = null)
        {
            return innerActorEntity.MoveToScreenAndGetNear(x, y, onReach).ToArray();
        }

        public Vector3[] MoveToScreenAndGetNear(float x, float y, Action onReach = null)
        {
            return innerActorEntity.MoveToScreenAndGetNear(x, y, onReach).ToArray();
        }

        public bool ScreenToWorldPos(float x, float y, ref Vector3 vPos)
        {
            return innerActorEntity.ScreenToWorldPos(x, y, ref vPos);
        }

        /// <summary>
        /// Uses the named bind point if found, otherwise the actor's pivot. Returns Unity screen
        /// pixels with the origin at the bottom left and z as distance from the camera.
        /// </summary>
        public Vector3 GetScreenPos(string strBindName)
        {
            Vector3 pos = CSEntity.Position;
            Transform bindPoint = CSEntity.GetBindPoint(strBindName);
            if (bindPoint != null)
            {
                pos = bindPoint.position;
            }
            return Camera.main.WorldToScreenPoint(pos);
        }

        public bool GetNearestPoint(Vector3 vTagetPos, ref Vector3 vPos)
        {
            return innerActorEntity.GetNearestPoint(vTagetPos, ref vPos);
        }

        /// <summary>
        /// Arguments are reordered into Vector3(x, z, y): Lua's second argument becomes world Z and
        /// the third becomes height. Example: MoveTo(10, 5, 2) targets (10, 2, 5). The returned
        /// path is copied into an array.
        /// </summary>
        public Vector3[] MoveTo(float x, float y, float z, Action onReach = null)
        {
            return innerActorEntity.MoveTo(new Vector3(x, z, y), onReach).ToArray();
        }

        /// <summary>
        /// Copies the array into a new list before handing it to the actor.
        /// </summary>
        public void MoveTo(Vector3[] path, Action onReach)
        {
            innerActorEntity.MoveTo(new List<Vector3>(path), onReach);
        }

        public void PauseCurveMove()
        {
            innerActorEntity.PauseCurveMove();
        }

        public void ResumeCurveMove()
        {
            innerActorEntity.ResumeCurveMove();
        }

        public List<Vector3> MoveClose(Vector3 pos, Action onClose, float dis = 1f)
        {
            return innerActorEntity.MoveClose(pos, onClose, dis);
        }

        public void MoveCurve(Vector3 beginSpeed, Vector3 accSpeed, float duration, Action onReach)
        {
            innerActorEntity.MoveCurve(beginSpeed, accSpeed, duration, onReach);
        }

        public void MoveLinear(Vector3 beginSpeed, float duration, Action onReach)
        {
            innerActorEntity.MoveLinear(beginSpeed, duration, onReach);
        }

        public void MoveSlerp(Vector3 end, float time, Action onReach)
        {
            innerActorEntity.MoveSlerp(end, time, onReach);
        }

        public void StopSlerp()
        {
            innerActorEntity.StopSlerp();
        }

        public Vector3 GetCurveTarget(Vector3 pos, Vector3 beginSpeed, Vector3 accSpeed, ref float duration)
        {
            return innerActorEntity.GetCurveTarget(pos, beginSpeed, accSpeed, ref duration);
        }

        public void MoveStraight(Vector3 end, float speed = -1f, bool keeFace = false, bool keepAni = false, Action onReach = null)
        {
            innerActorEntity.MoveStraight(end, speed, keeFace, keepAni, onReach);
        }

        public void MoveStraightByTime(Vector3 end, float time, bool keepface, bool keepAni)
        {
            innerActorEntity.MoveStraightByTime(end, time, keepface, keepAni);
        }

        /// <summary>
        /// Starts an action on the actor and the same action, without callbacks, on every mirrored
        /// attachment. Both lambdas capture the locals entity and entityAct, so assignments made in
        /// the creation callback are visible after the call. That callback wraps the act and
        /// reports it to onStart with index -1 and state 0; start events pass the same wrapper. If
        /// no wrapper exists when the call returns, one is built from the returned act.
        /// </summary>
        public LuaMUEntityAct PlayAct(string name, ActType mask = default(ActType), float speed = 1f, Action<int, string, LuaMUEntityAct, int> onStart = null)
        {
            MUEntityAct entityAct = null;
            LuaMUEntityAct entity = null;
            entityAct = innerActorEntity.PlayActCanConfig(name, mask, speed,
                (int index, string fullName, int state) =>
                {
                    if (onStart != null)
                    {
                        onStart(index, fullName, entity, state);
                    }
                },
                (MUEntityAct act) =>
                {
                    entityAct = act;
                    entity = LuaMUEntityAct.Create(entityAct);
                    if (onStart != null)
                    {
                        onStart(-1, name, entity, 0);
                    }
                });
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].PlayAct(name, mask, speed);
            }
            if (entity == null)
            {
                entity = LuaMUEntityAct.Create(entityAct);
            }
            return entity;
        }

        public void PreLoadAct(string name)
        {
            innerActorEntity.PreLoadAct(name, null);
        }

        /// <summary>
        /// From here on, animator calls are repeated on each actor in attachListInDic, so bound
        /// actor attachments stay in step with this actor's animator state.
        /// </summary>
        public void PlayAnimByAnimator(int trigger_hash)
        {
            innerActorEntity.PlayAnimByAnimator(trigger_hash);
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].PlayAnimByAnimator(trigger_hash);
            }
        }

        public void SetAnimatorMask(AnimatorMaskType maskType)
        {
            innerActorEntity.SetAnimatorMask(maskType);
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].SetAnimatorMask(maskType);
            }
        }

        public void SetAmimatorBool(int trigger_hash, bool bstate)
        {
            innerActorEntity.SetAmimatorBool(trigger_hash, bstate);
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].SetAmimatorBool(trigger_hash, bstate);
            }
        }

        public void SetAnimatorInt(int trigger_hash, int val)
        {
            innerActorEntity.SetAnimatorInt(trigger_hash, val);
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].SetAnimatorInt(trigger_hash, val);
            }
        }

        /// <summary>
        /// Not repeated on attachments, unlike the animator setters around it.
        /// </summary>
        public void OnAnimatorUpdate()
        {
            innerActorEntity.OnAnimatorUpdate();
        }

        public void SetAnimatorFloat(int trigger_hash, float val)
        {
            innerActorEntity.SetAnimatorFloat(trigger_hash, val);
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].SetAnimatorFloat(trigger_hash, val);
            }
        }

        /// <summary>
        /// Passes zero through to the actor and to each mirrored attachment.
        /// </summary>
        public void CancelAction()
        {
            innerActorEntity.CancelAction(0f);
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].CancelAction(0f);
            }
        }

        public int GetTriggerHash(string trigger_name)
        {
            return innerActorEntity.GetTriggerHash(trigger_name);
        }

        public void PlayAudio(string name, bool bLoop)
        {
            innerActorEntity.PlayAudio(name, bLoop);
        }

        public void Stop()
        {
            innerActorEntity.Stop();
        }

        public void StopAct(string name)
        {
            innerActorEntity.StopAct(name);
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].StopAct(name);
            }
        }

        /// <summary>
        /// A null exclusion set is passed unchanged to the actor and attachments.
        /// </summary>
        public void StopAct(HashSet<string> exclude = null)
        {
            innerActorEntity.StopAct(exclude);
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].StopAct(exclude);
            }
        }

        public void StopAudio(string name)
        {
            innerActorEntity.StopAudio(name);
        }

        public void StopMoveEntity()
        {
            innerActorEntity.StopMove();
        }

        public void PauseAct()
        {
            innerActorEntity.PauseAct();
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].PauseAct();
            }
        }

        public void RestartAct()
        {
            innerActorEntity.RestartAct();
            for (int i = 0; i < attachListInDic.Count; i++)
            {
                attachListInDic[i].RestartAct();
            }
        }

        public void InterruptRotation()
        {
            innerActorEntity.InterruptRotation();
        }

        public void InterruptRotation(Quaternion target)
        {
            innerActorEntity.InterruptRotation(target);
        }

        public void StartSmoothRotation(Vector3 vDesDir, float fSpeed, bool bUniform)
        {
            innerActorEntity.StartSmoothRotation(vDesDir, fSpeed, bUniform);
        }

        /// <summary>
        /// Attaches without recording in attachDic, so the result is neither mirrored nor removable
        /// through RemoveAnimatorBinder.
        /// </summary>
        public LuaEntity AddActorAttach(string name, string bd)
        {
            Entity attach = innerActorEntity.AddAttach(name, bd);
            return LuaEntity.Get(attach);
        }

        /// <summary>
        /// AddAttach runs before the key check, so a repeated name still attaches another resource
        /// on the actor. Only the first one is recorded, loaded here and, if it is an actor,
        /// mirrored.
        /// </summary>
        public void AddAnimatorBinder(string name, string bd)
        {
            Entity attach = innerActorEntity.AddAttach(name, bd);
            if (!attachDic.ContainsKey(name))
            {
                attachDic.Add(name, attach);
                attach.Load();
                if (attach is MUActorEntity)
                {
                    attachListInDic.Add(attach as MUActorEntity);
                }
            }
        }

        /// <summary>
        /// Returns false for a null entity or an id already in use, without attaching. Otherwise it
        /// attaches the existing entity, records it and mirrors animation onto it if it is an
        /// actor.
        /// </summary>
        public bool AddAnimatorBinder(string id, Entity entity, string bd)
        {
            bool added = false;
            if (entity == null)
            {
                return added;
            }
            if (!attachDic.ContainsKey(id))
            {
                innerActorEntity.AddAttach(entity, bd);
                attachDic.Add(id, entity);
                if (entity is MUActorEntity)
                {
                    attachListInDic.Add(entity as MUActorEntity);
                }
                added = true;
            }
            return added;
        }

        /// <summary>
        /// Same as the overload above, but it passes add through to AddAttach and never adds the
        /// entity to attachListInDic, so that entity receives no mirrored animation calls.
        /// </summary>
        public bool AddAnimatorBinder(string id, Entity entity, string bd, bool add)
        {
            bool added = false;
            if (entity == null)
            {
                return added;
            }
            if (!attachDic.ContainsKey(id))
            {
                innerActorEntity.AddAttach(entity, bd, add);
                attachDic.Add(id, entity);
                added = true;
            }
            return added;
        }

        /// <summary>
        /// Resolves the scene entity by numeric id and delegates to the overload that takes add.
        /// </summary>
        public bool AddAnimatorBinder(string id, int eid, string bd, bool add)
        {
            bool added = false;
            LuaEntity luaEntity = LuaRoot.Scene.GetEntityByID(eid);
            added = AddAnimatorBinder(id, luaEntity.CSEntity, bd, add);
            return added;
        }

        /// <summary>
        /// Detaches through RemoveAttach with true, makes the attachment visible again and drops it
        /// from both collections. Unknown names are ignored.
        /// </summary>
        public void RemoveAnimatorBinder(string name)
        {
            Entity attach = null;
            if (attachDic.TryGetValue(name, out attach))
            {
                innerActorEntity.RemoveAttach(attach, true);
                attach.Visible = true;
                attachDic.Remove(name);
                if (attach is MUActorEntity && attachListInDic.Contains(attach as MUActorEntity))
                {
                    attachListInDic.Remove(attach as MUActorEntity);
                }
            }
        }

        public float GetActLifeTime(string name)
        {
            return innerActorEntity.GetActLifeTime(name);
        }

        public int GetMotionAilityFlags()
        {
            return innerActorEntity.GetMotionAilityFlags();
        }

        /// <summary>
        /// Stores the value on a ControllerExt component that is added on first use. Does nothing
        /// before the actor's GameObject exists.
        /// </summary>
        public void AddEntityParam(object key, object param)
        {
            if (innerActorEntity.GameObject == null)
            {
                return;
            }
            ControllerExt controller = innerActorEntity.GameObject.GetComponent<ControllerExt>();
            if (controller == null)
            {
                controller = innerActorEntity.GameObject.AddComponent<ControllerExt>();
            }
            controller.addParam(key, param);
        }

        /// <summary>
        /// Never adds the component, so reading before any AddEntityParam returns null.
        /// </summary>
        public object GetEntityParam(object key)
        {
            if (innerActorEntity.GameObject == null)
            {
                return null;
            }
            ControllerExt controller = innerActorEntity.GameObject.GetComponent<ControllerExt>();
            if (controller != null)
            {
                return controller.getParam(key);
            }
            return null;
        }

        /// <summary>
        /// Radius, height, axis and headMaxHeight are set only when the capsule is first created.
        /// Repeat calls only move the centre to offsetY on local Y and re-enable it as a trigger.
        /// nDir follows Unity's CapsuleCollider.direction: 0 is X, 1 is Y, 2 is Z.
        /// </summary>
        public void AddCollider(int nDir, float radius, float height, float offsetY = 1f)
        {
            CapsuleCollider collider = innerActorEntity.GameObject.GetComponent<CapsuleCollider>();
            if (collider == null)
            {
                collider = innerActorEntity.GameObject.AddComponent<CapsuleCollider>();
                collider.radius = radius;
                collider.height = height;
                collider.direction = nDir;
                headMaxHeight = height;
            }
            collider.center = new Vector3(0f, offsetY, 0f);
            collider.isTrigger = true;
            collider.enabled = true;
        }

        /// <summary>
        /// Only toggles an existing capsule; it never creates one.
        /// </summary>
        public void SetColliderEnable(bool bEnable)
        {
            if (innerActorEntity.GameObject == null)
            {
                return;
            }
            CapsuleCollider collider = innerActorEntity.GameObject.GetComponent<CapsuleCollider>();
            if (collider != null)
            {
                collider.enabled = bEnable;
            }
        }

        public Vector3 GetMoveDir()
        {
            return innerActorEntity.GetMoveDir();
        }

        public bool StartFootPrint(int Type, string PrefabName = "", float LifeTime = 10f)
        {
            return innerActorEntity.StartFootPrint(Type, PrefabName, LifeTime);
        }

        public bool StartFootPrint(int Type, string PrefabNameTrail, string PrefabNameFP, float LifeTime = 10f)
        {
            return innerActorEntity.StartFootPrint(Type, PrefabNameTrail, PrefabNameFP, LifeTime);
        }

        public void GhostBegin(float fTotalTime, float fIntervalTime, float fFadeOutTime)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.GhostBegin(fTotalTime, fIntervalTime, fFadeOutTime, null);
        }

        public void GhostForceEnd()
        {
            innerActorEntity.GhostForceEnd();
        }

        /// <summary>
        /// Aims at the named bind point of target, falling back to its root GameObject when the
        /// name is empty or not found. A position is passed rather than the transform, so the head
        /// does not follow later movement until this is called again. Angular speed is then set to
        /// 180.
        /// </summary>
        public void SetHeadIKtoTarget(LuaMUActorEntity target, string bindName)
        {
            GameObject targetObj = null;
            if (target != null)
            {
                if (!string.IsNullOrEmpty(bindName))
                {
                    Transform bindPoint = target.CSEntity.GetBindPoint(bindName);
                    targetObj = bindPoint != null ? bindPoint.gameObject : null;
                }
                if (targetObj == null)
                {
                    targetObj = target.CSEntity.GameObject;
                }
            }
            SetHeadIKtoPoint(targetObj.transform.position);
            SetHeadIKAngelSpeed(180f);
        }

        /// <summary>
        /// Creates the IK helper and adds IK to the model on first use; the helper then persists
        /// until RemoveHeadIK.
        /// </summary>
        public void SetHeadIKtoPoint(Vector3 vTarget)
        {
            if (headIK == null)
            {
                headIK = new RootMotion.FinalIK.HeadIKAdder();
                headIK.AddIK(CSEntity.GameObject);
            }
            if (headIK != null)
            {
                headIK.SetTarget(CSEntity.GameObject, vTarget);
            }
        }

        public void SetHeadIKAngelSpeed(float fSpeedAngle)
        {
            if (headIK != null)
            {
                headIK.ChangeAngular(CSEntity.GameObject, fSpeedAngle);
            }
        }

        public void DisableIK()
        {
            if (headIK != null)
            {
                headIK.DisableIK(CSEntity.GameObject);
            }
        }

        public void KeepRelativeRotion()
        {
            if (headIK != null)
            {
                headIK.KeepRelativeRotion(CSEntity.GameObject);
            }
        }

        /// <summary>
        /// Restores the head but keeps the helper, so a later SetHeadIKtoPoint reuses it without
        /// adding IK again.
        /// </summary>
        public void ClearHeadIKtoTarget()
        {
            if (headIK != null)
            {
                headIK.Restore(CSEntity.GameObject);
            }
        }

        /// <summary>
        /// Restores and removes IK, then drops the helper so the next SetHeadIKtoPoint adds IK
        /// afresh.
        /// </summary>
        public void RemoveHeadIK()
        {
            if (headIK != null)
            {
                headIK.Restore(CSEntity.GameObject);
                headIK.RemoveIK(CSEntity.GameObject);
                headIK = null;
            }
        }

        /// <summary>
        /// Order matters. Visibility is read from the camera script before the setters run, and the
        /// widget's Visible follows it. Then OnVisibleChange is hooked, the label is force-placed
        /// and _lastPos is cached so LateUpdate does not place it again. SetUIEnable runs last
        /// because assigning uiComp and uiParent turns enable on regardless of an earlier
        /// SetUIEnable(false).
        /// </summary>
        public void BindHeadUI(GameUIComponent comp, GamePanel parent, float dist)
        {
            if (_visibleScript)
            {
                uiHead.visible = _visibleScript.Visible;
            }
            else
            {
                uiHead.visible = false;
            }
            uiHead.uiComp = comp;
            uiHead.uiParent = parent;
            uiVisibleDist = dist;
            uiHead.toResetPos();
            uiHead.uiComp.Visible = uiHead.visible;
            uiHead.uiComp.OnVisibleChange = OnUIVisibleChange;
            ForceUpdateNamePos(CSEntity.Position);
            _lastPos = CSEntity.Position;
            SetUIEnable(mIsForceShowUIName);
        }

        /// <summary>
        /// The attribute widget has no placement of its own. ForceUpdateNamePos copies the name
        /// widget's position onto it and returns early when no name widget is bound.
        /// </summary>
        public void BindAttrHeadUI(GameUIComponent comp, GamePanel parent, float dist)
        {
            uiAttrHead.uiComp = comp;
            uiAttrHead.uiParent = parent;
            uiVisibleDist = dist;
            uiAttrHead.toResetPos();
            ForceUpdateNamePos(CSEntity.Position);
        }

        /// <summary>
        /// Clears only this wrapper's binding; the widget itself is not hidden or destroyed here.
        /// </summary>
        public void RemoveHeadUI()
        {
            uiHead.Clear();
        }

        public void RemoveAttrHeadUI()
        {
            uiAttrHead.Clear();
        }

        /// <summary>
        /// Follows the same steps as BindHeadUI for the HP widget, placing it with
        /// ForceUpdateHpPos.
        /// </summary>
        public void BindHpUI(GameUIComponent comp, GamePanel parent, float dist)
        {
            if (_visibleScript)
            {
                uiHp.visible = _visibleScript.Visible;
            }
            else
            {
                uiHp.visible = false;
            }
            uiHp.uiComp = comp;
            uiHp.uiParent = parent;
            uiVisibleDist = dist;
            uiHp.toResetPos();
            uiHp.uiComp.Visible = uiHp.visible;
            uiHp.uiComp.OnVisibleChange = OnUIVisibleChange;
            ForceUpdateHpPos(CSEntity.Position);
            _lastPos = CSEntity.Position;
            SetUIEnable(mIsForceShowUIName);
        }

        public void RemoveHpUI()
        {
            uiHp.Clear();
        }

        /// <summary>
        /// No visibility or OnVisibleChange wiring. UpdateDialogPos places the dialog only while
        /// the widget itself is Visible.
        /// </summary>
        public void BindPopDialogUI(GameUIComponent comp, GamePanel parent, float dist)
        {
            uiPopDialog.uiComp = comp;
            uiPopDialog.uiParent = parent;
            uiVisibleDist = dist;
            uiPopDialog.toResetPos();
            UpdateDialogPos(CSEntity.Position);
        }

        public void RemovePopDialogUI()
        {
            uiPopDialog.Clear();
        }

        /// <summary>
        /// Casting to object forces a reference comparison that bypasses any overloaded ==, so
        /// binding the same component twice is ignored.
        /// </summary>
        public void BindDamageUI(GameUIComponent comp, GamePanel parent)
        {
            for (int count = uiDamageList.Count, i = 0; i < count; i++)
            {
                if ((object)uiDamageList[i].uiComp == (object)comp)
                {
                    return;
                }
            }
            BindUINode node = new BindUINode();
            node.uiComp = comp;
            node.uiParent = parent;
            uiDamageList.Add(node);
        }

        /// <summary>
        /// Removes only the first match and stops, so the index shift from RemoveAt never affects
        /// the loop.
        /// </summary>
        public void UnbindDamageUI(GameUIComponent comp)
        {
            for (int count = uiDamageList.Count, i = 0; i < count; i++)
            {
                if ((object)uiDamageList[i].uiComp == (object)comp)
                {
                    uiDamageList.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Re-reads the DyHelper on each call, replacing the cache with null when the component is
        /// absent.
        /// </summary>
        public void OpenDy()
        {
            m_dy = innerActorEntity.GameObject.GetComponent<DyHelper>();
            if (m_dy != null)
            {
                m_dy.OpenDynamicBones();
            }
        }

        public void CloseDy()
        {
            if (m_dy != null)
            {
                m_dy.CloseDynamicBones();
            }
        }

        /// <summary>
        /// These guarded forwards do nothing when no actor is bound.
        /// </summary>
        public void SetActorFixAlpha(float alpha)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.SetActorFixAlpha(alpha);
        }

        public void OriginalAlphaShader()
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.OriginalAlphaShader();
        }

        public void StopContinueDir()
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.StopContinueDir();
        }

        /// <summary>
        /// human_entity must be non-null; its inner actor is what gets mounted or removed.
        /// </summary>
        public void MountAttachPlayer(LuaMUActorEntity human_entity, string bd_name)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.MountAttachPlayer(human_entity.innerActorEntity, bd_name);
        }

        public void MountRemovePlayer(LuaMUActorEntity human_entity)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.MountRemovePlayer(human_entity.innerActorEntity);
        }

        /// <summary>
        /// Records the request even before the effect has loaded; OnLoadResourceInfoMove replays it
        /// once curvyMove exists. The move restarts from this wrapper's current Position.
        /// </summary>
        public void BeginFootCurvyMove()
        {
            if (mFootEffectEntity != null && mFootEffectEntity.curvyMove != null)
            {
                mFootEffectEntity.curvyMove.ResetBeginMove(Position, 0, 1f);
            }
            _curvyMoving = true;
        }

        public void StopFootCurvyMove()
        {
            if (mFootEffectEntity != null && mFootEffectEntity.curvyMove != null)
            {
                mFootEffectEntity.curvyMove.Stop();
            }
            _curvyMoving = false;
        }

        /// <summary>
        /// One-shot load handler: it unsubscribes itself, adds an AutoCurvyMove to the loaded
        /// effect if missing, and stores it on the effect's Lua wrapper. It then starts or stops
        /// the move to match _curvyMoving.
        /// </summary>
        private void OnLoadResourceInfoMove(Entity entity)
        {
            entity.OnLoadResourceInfo -= OnLoadResourceInfoMove;
            if (entity.GameObject != null)
            {
                AutoCurvyMove curvyMove = entity.GameObject.GetComponent<AutoCurvyMove>();
                if (curvyMove == null)
                {
                    curvyMove = entity.GameObject.AddComponent<AutoCurvyMove>();
                }
                (entity.LuaHandle as LuaEntity).curvyMove = curvyMove;
                if (_curvyMoving)
                {
                    BeginFootCurvyMove();
                }
                else
                {
                    StopFootCurvyMove();
                }
            }
        }

        /// <summary>
        /// Type 7 is never passed to the actor's component system. This wrapper keeps it as one
        /// effect on the self bind point, tracked by mFootEffectName. The same name again does
        /// nothing, a different name deletes the old effect first, and an empty name only removes
        /// it. Type 5 stores wingBindName on the actor before forwarding, and every other type is
        /// forwarded as an EPlayerElement.
        /// </summary>
        public void AddPlayerComponent(int type, string resName, string wingBindName = "")
        {
            if (innerActorEntity == null)
            {
                return;
            }
            if (type == 7)
            {
                if (resName != mFootEffectName)
                {
                    if (!string.IsNullOrEmpty(mFootEffectName))
                    {
                        innerActorEntity.DelEffect(mFootEffectName);
                    }
                    mFootEffectName = string.Empty;
                    mFootEffectEntity = null;
                    if (!string.IsNullOrEmpty(resName))
                    {
                        mFootEffectEntity = AddEffect(resName, "self", -1f);
                        // The load handler is attached before Load is called so it is already in
                        // place whenever the load completes.
                        mFootEffectEntity.CSEntity.OnLoadResourceInfo -= OnLoadResourceInfoMove;
                        mFootEffectEntity.CSEntity.OnLoadResourceInfo += OnLoadResourceInfoMove;
                        mFootEffectName = resName;
                        mFootEffectEntity.Load();
                    }
                }
                return;
            }
            if (type == 5)
            {
                innerActorEntity.mWingBindName = wingBindName;
            }
            innerActorEntity.AddPlayerComponent((EPlayerElement)type, resName);
        }

        /// <summary>
        /// Type 7 is cleared locally in the same way; other types go to the actor.
        /// </summary>
        public void RemovePlayerComponent(int type)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            if (type == 7)
            {
                if (!string.IsNullOrEmpty(mFootEffectName))
                {
                    innerActorEntity.DelEffect(mFootEffectName);
                }
                mFootEffectName = string.Empty;
                mFootEffectEntity = null;
                return;
            }
            innerActorEntity.RemovePlayerComponent((EPlayerElement)type);
        }

        public void AddComponentEffect(int type, string res_name, string bd_pt = "")
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.AddComponentEffect((EPlayerElement)type, res_name, bd_pt);
        }

        public void DelComponentEffect(int type, string res_name)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.DelComponentEffect((EPlayerElement)type, res_name);
        }

        public void ClearComponentEffect(int type)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.ClearComponentEffect((EPlayerElement)type);
        }

        public void ChangeComponentReflectionProbe(int type, string probeName)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.ChangeComponentReflectionProbe((EPlayerElement)type, probeName);
        }

        public void ChangeComponentColor(int type, string color, int index)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            // The colour string is parsed by MathUtil.HexToColor before forwarding; the
            // two-argument overload below uses index 0.
            innerActorEntity.ChangeComponentColor((EPlayerElement)type, MathUtil.HexToColor(color), index);
        }

        public void ChangeComponetEnableChangeColor(int type, bool bChangeColor1, bool bChangeColor2)
        {
            if (innerActorEntity == null)
            {
                return;
            }
            innerActorEntity.ChangeComponetEnableChangeColor((EPlayerElement)type, bChangeColor1, bChangeColor2);
        }

        public void ChangeComponentColor(int type, string color)
        {
            ChangeComponentColor(type, color, 0);
        }

        public void SetMaterialByIdx(int idx)
        {
            innerActorEntity.SetMaterialByIdx(idx);
        }

        public void SetShadowLevel(ShadowLevel lvl)
        {
            innerActorEntity.SetShadowLevel(lvl);
        }

        public void SetShadowVisible(bool bShow)
        {
            innerActorEntity.SetShadowVisible(bShow);
        }

        /// <summary>
        /// ORs the given bits into the actor's current motion flags. Example: flags 0b0101 with
        /// flag 0b0010 become 0b0111.
        /// </summary>
        public void addMoveFlags(int flag)
        {
            innerActorEntity.SetMoveFlags(innerActorEntity.GetMotionAilityFlags() | flag);
        }

        public void rmMoveFlags(int flag)
        {
            // XOR with 0xFFFF inverts the low 16 bits of flag, and the AND then clears those bits
            // from the current flags. Example: current 0b1011 and flag 0b0010 give 0xFFFD, and
            // 0xFFFD & 0b1011 = 0b1001. Bits from 16 upward survive only where they were also set
            // in flag.
            flag ^= 0xFFFF;
            innerActorEntity.SetMoveFlags(flag & innerActorEntity.GetMotionAilityFlags());
        }

        public Transform GetBindPoint(string str)
        {
            return CSEntity.GetBindPoint(str);
        }

        /// <summary>
        /// Treats pos as an offset from the rect centre. With a 1280 by 720 rect, x must lie in
        /// -640..640 and y in -360..360; z is ignored.
        /// </summary>
        protected bool IsPosInScreen(Vector3 pos, Rect screenRect)
        {
            float halfWidth = screenRect.width * 0.5f;
            float halfHeight = screenRect.height * 0.5f;
            return Math.Abs(pos.x) <= halfWidth && Math.Abs(pos.y) <= halfHeight;
        }

        /// <summary>
        /// Toggles the ENABLE_SCENEDARK shader keyword on each renderer's sharedMaterial, so the
        /// change reaches every object sharing those material assets, not only this actor.
        /// Renderers without a material are skipped.
        /// </summary>
        public void SetEnableSceneDark(bool bEnable)
        {
            bEnableSceneDark = bEnable;
            Renderer[] renderers = innerActorEntity.GameObject.GetComponentsInChildren<Renderer>();
            for (int count = renderers.Length, i = 0; i < count; i++)
            {
                Material mat = renderers[i].sharedMaterial;
                if (mat == null)
                {
                    continue;
                }
                if (bEnableSceneDark)
                {
                    mat.EnableKeyword("ENABLE_SCENEDARK");
                }
                else
                {
                    mat.DisableKeyword("ENABLE_SCENEDARK");
                }
            }
        }

        /// <summary>
        /// Uses renderer.material, which in Unity gives each renderer its own instance, so only
        /// this actor is affected. Negation makes two calls restore the original: (1, 0.5, 0, 0)
        /// becomes (-1, -0.5, 0, 0) and back.
        /// </summary>
        public void ReverseMaterialLightDir()
        {
            if (innerActorEntity.GameObject == null)
            {
                return;
            }
            Renderer[] renderers = innerActorEntity.GameObject.GetComponentsInChildren<Renderer>();
            for (int count = renderers.Length, i = 0; i < count; i++)
            {
                Material mat = renderers[i].material;
                if (mat == null)
                {
                    continue;
                }
                if (mat.HasProperty("_LightDir"))
                {
                    mat.SetVector("_LightDir", mat.GetVector("_LightDir") * -1f);
                }
            }
        }

        /// <summary>
        /// Created at most once until Destroy, and later calls with other parameters are ignored.
        /// The shape is parented to the actor, raised 0.2 units locally and given the actor's
        /// rotation at creation, then moves with the actor as its child.
        /// </summary>
        public void CreateWarnSectorObject(float fAngle, float fRadius, int nPoints)
        {
            if (warningObj == null && CSEntity != null)
            {
                warningObj = WarnObjFactory.CreateSectorObject(fAngle, fRadius, nPoints);
                warningObj.transform.parent = CSEntity.Transform;
                warningObj.transform.localPosition = new Vector3(0f, 0.2f, 0f);
                warningObj.transform.rotation = CSEntity.Rotation;
            }
        }

        /// <summary>
        /// The circle is built by CreateCenterSquareObject with a side of twice the radius. It
        /// follows the same once-only rule and placement as the sector.
        /// </summary>
        public void CreateWarnCircleObject(float fRadius)
        {
            if (warningCricleObj == null && CSEntity != null)
            {
                warningCricleObj = WarnObjFactory.CreateCenterSquareObject(fRadius * 2);
                warningCricleObj.transform.parent = CSEntity.Transform;
                warningCricleObj.transform.localPosition = new Vector3(0f, 0.2f, 0f);
                warningCricleObj.transform.rotation = CSEntity.Rotation;
            }
        }
    }
}
