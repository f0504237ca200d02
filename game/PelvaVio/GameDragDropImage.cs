/*
 * Makes a UI image both draggable and a drop target, and passes drag and drop events to registered
 * callbacks together with this component's Data. When a drag begins, the code either builds a copy
 * of the sprite (IsNewIcon) or lifts this object itself under the canvas root. The dragged object
 * then follows the pointer, and a one-shot global touch-up handler is subscribed so that a release
 * can reset the drag. At drag end a copy is destroyed, but a lifted object stays where it was
 * dropped until ResetDragingState, TweenPosEffectToBegin or TweenPosEffectToEnd finishes through
 * NextActionFinish, which reparents it, restores its position and raycasting, and then runs the
 * pending action.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CALTATRA;
namespace PelvaVio
{
    public class GameDragDropImage : GameUIComponent
    {
        /// <summary>
        /// Both listeners are fetched in OnInit, and CanDrag and CanDrop read and write them
        /// directly, so those properties throw a NullReferenceException if they are used before
        /// OnInit.
        /// </summary>
        private DragEventTriggerListener2 mDragLis;
        private DropEventTriggerListener mDropLis;

        private Image mSprite;
        private Graphic mGraphic;
        /// <summary>
        /// The object that follows the pointer: a temporary copy in IsNewIcon mode, otherwise this
        /// gameObject. It is cleared by ResetDragingState, by OnEndDrag in copy mode, or by
        /// NextActionFinish.
        /// </summary>
        private GameObject m_DraggingIcon;
        /// <summary>
        /// The rectangle whose plane is used to turn screen points into world positions for the
        /// dragged object.
        /// </summary>
        private RectTransform m_DraggingPlane;
        private bool dragOnSurfaces = false;

        /// <summary>
        /// OnBeginDrag returns immediately when this is null, so no drag happens without a parent
        /// canvas.
        /// </summary>
        private Canvas canvasUI;
        /// <summary>
        /// Captured once in OnInit; NextActionFinish puts the dragged object back under this
        /// transform.
        /// </summary>
        private Transform parentUI;

        /// <summary>
        /// The world position the object returns to. It is refreshed at each self-mode drag start.
        /// </summary>
        Vector3 dragBeforePos = Vector3.zero;

        /// <summary>
        /// A one-shot action. NextActionFinish clears it before invoking it, so the action can
        /// safely register a new one.
        /// </summary>
        private EventDelegate.Callback mFinishAction = null;
        private bool isNeedHide = false; //drag之后是否需要隐藏

        protected ImageLoader imgLoader;

        /// <summary>
        /// 是否需要克隆一个UIImage
        /// </summary>
        public bool IsNewIcon = false;

        /// <summary>
        /// True from OnBeginDrag until OnEndDrag or a reset; ResetDragingState does nothing while
        /// it is false.
        /// </summary>
        private bool IsDraging = false;
        /// <summary>
        /// Copied into the graphic's raycastTarget during a self-mode drag. With false, pointer
        /// raycasts pass through the dragged object to drop targets underneath.
        /// </summary>
        public bool IsRaycastDraging = false;        //是否在拖拽时禁止面板响应其他事件

        public delegate void OneDataDelegate(object obj);
        public delegate void TwoDataDelegate(object srcObj, object desObj);

        private TwoDataDelegate onDrop;
        private OneDataDelegate beginDrag;
        private OneDataDelegate endDrag;
        private TwoDataDelegate onDropPointer;

        /// <summary>
        /// Alpha applied to the copy icon only; 1 means fully opaque.
        /// </summary>
        public float DragAlphaValue = 1.0f;

        public bool CanDrag
        {
            set
            {
                mDragLis.canDrag = value;
            }
            get
            {
                return mDragLis.canDrag;
            }
        }

        public bool CanDrop
        {
            set
            {
                mDropLis.canDrop = value;
            }
            get
            {
                return mDropLis.canDrop;
            }
        }

        private bool isRaycastTarget = true;

        /// <summary>
        /// The listeners must exist before the callbacks are registered, and mSprite must be
        /// fetched before the ImageLoader is attached to it.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();

            mDragLis = DragEventTriggerListener2.Get(gameObject);
            mDropLis = DropEventTriggerListener.Get(gameObject);

            AddDragCallBack2(OnDrag);
            AddDragStartCallBack2(OnBeginDrag);
            AddDragEndCallBack2(OnEndDrag);
            AddDropCallBack(OnDrop);

            AddDropPointerEnterCallBack(OnPointerEnter);
            AddDropPointerExitCallBack(OnPointerExit);

            canvasUI = LuaUtil.GetParentCanvas(gameObject);
            parentUI = gameObject.transform.parent;
            mSprite = this.GetComponent<Image>();

            mGraphic = this.GetComponent<Graphic>();

            dragBeforePos = gameObject.transform.position;

            imgLoader = ImageLoader.GetOrAddImageLoader(mSprite);
        }

        /// <summary>
        /// The setter skips the reload when the name is unchanged. The getter reports the name of
        /// the sprite currently shown, not imgLoader.ImageName, and returns an empty string when
        /// there is no Image or no sprite.
        /// </summary>
        public string Sprite
        {
            set
            {
                if (imgLoader != null)
                {
                    if (imgLoader.ImageName == value)
                        return;
                    imgLoader.ImageName = value;

                    imgLoader.Reload();
                }
            }
            get
            {
                if (mSprite == null || mSprite.sprite == null)
                {
                    return string.Empty;
                }

                return mSprite.sprite.name;
            }
        }

        /// <summary>
        /// Global touch-up handler. It unsubscribes from both events before resetting, so it acts
        /// at most once per drag.
        /// </summary>
        private void OnClick(HedgehogTeam.EasyTouch.Gesture gesture)
        {
            Utils.InputManager.Inst.OnTouchUp -= OnClick;
            Utils.InputManager.Inst.OnUIElementTouchUp -= OnClick;
            ResetDragingState();
        }

        /// <summary>
        /// In copy mode the copy is destroyed. In self mode NextActionFinish snaps the object
        /// straight back to its parent and its start position and runs any pending action.
        /// </summary>
        public void ResetDragingState()
        {
            if (IsDraging && m_DraggingIcon != null)
            {
                if (IsNewIcon)
                {
                    UnityEngine.Object.Destroy(m_DraggingIcon);
                    IsDraging = false;
                }
                else
                {
                    NextActionFinish();
                    IsDraging = false;
                }
                m_DraggingIcon = null;
            }
        }

        public override void SetGray(bool gray)
        {
            if (mSprite)
            {
                // A null material makes the Image fall back to its default material.
                mSprite.material = gray ? GrayMaterial : null;
            }
        }

        private void OnBeginDrag(GameObject go, PointerEventData eventData)
        {
            if (canvasUI == null)
                return;

            if (IsNewIcon)
            {
                //拷贝一个新的UI出来
                if (m_DraggingIcon != null)
                {
                    // A copy left over from an earlier drag is destroyed first, so at most one
                    // copy exists at a time.
                    GameObject.Destroy(m_DraggingIcon);
                }

                m_DraggingIcon = new GameObject("dragicon");
                Image image = m_DraggingIcon.AddComponent<Image>();
                Color color = image.color;
                color.a = DragAlphaValue;
                image.color = color;
                CanvasGroup canvasGroup = m_DraggingIcon.AddComponent<CanvasGroup>();
                // With blocksRaycasts off, the copy does not intercept the pointer, so the target
                // underneath can still receive OnDrop.
                canvasGroup.blocksRaycasts = false;

                image.sprite = mSprite.sprite;
                // Sizes the copy to the sprite's pixel size instead of the original rect's size.
                image.SetNativeSize();
            }
            else
            {
                //显示自己
                m_DraggingIcon = gameObject;
                dragBeforePos = gameObject.transform.position;

                if (mGraphic != null)
                    mGraphic.raycastTarget = IsRaycastDraging;
            }

            // A lifted object keeps its world position (worldPositionStays true); a new copy takes
            // canvas-local coordinates instead.
            m_DraggingIcon.transform.SetParent(canvasUI.transform, !IsNewIcon);
            // Moves the object to the end of the canvas's children so it draws above its siblings.
            m_DraggingIcon.transform.SetAsLastSibling();

            if (dragOnSurfaces)
                m_DraggingPlane = gameObject.transform as RectTransform;
            else
                m_DraggingPlane = canvasUI.transform as RectTransform;

            SetDraggedPosition(eventData);

            if (beginDrag != null)
            {
                beginDrag(Data);
            }
            IsDraging = true;
            Utils.InputManager.Inst.OnTouchUp -= OnClick;
            // Removing the handler before adding it keeps a single subscription even if a drag
            // begins twice without ending.
            Utils.InputManager.Inst.OnTouchUp += OnClick;

            Utils.InputManager.Inst.OnUIElementTouchUp -= OnClick;
            Utils.InputManager.Inst.OnUIElementTouchUp += OnClick;
        }

        private void OnDrag(GameObject go, PointerEventData data)
        {
            if (m_DraggingIcon != null)
                SetDraggedPosition(data);
        }

        /// <summary>
        /// Clamps the pointer to the screen and writes it back into data.position, so later
        /// handlers see the clamped value. For example, (-20, 500) on a 1920x1080 screen becomes
        /// (0, 500). If the point cannot be projected onto the plane, the object does not move.
        /// </summary>
        private void SetDraggedPosition(PointerEventData data)
        {
            if (dragOnSurfaces && data.pointerEnter != null && data.pointerEnter.transform as RectTransform != null)
                m_DraggingPlane = data.pointerEnter.transform as RectTransform;

            Transform transform = m_DraggingIcon.transform;
            Vector3 globalMousePos = Vector3.zero;
            Vector2 pointerPosition = data.position;

            pointerPosition.x = Mathf.Clamp(pointerPosition.x, 0, Screen.width);
            pointerPosition.y = Mathf.Clamp(pointerPosition.y, 0, Screen.height);
            data.position = pointerPosition;

            if (RectTransformUtility.ScreenPointToWorldPointInRectangle(m_DraggingPlane, data.position, data.pressEventCamera, out globalMousePos))
            {
                transform.position = globalMousePos;
                transform.rotation = m_DraggingPlane.rotation;
            }
        }

        /// <summary>
        /// IsDraging is cleared and the touch-up handler is removed before anything else, so a
        /// later touch-up cannot reset this drag. In self mode the object is not restored here.
        /// </summary>
        private void OnEndDrag(GameObject go, PointerEventData data)
        {
            IsDraging = false;
            Utils.InputManager.Inst.OnTouchUp -= OnClick;
            Utils.InputManager.Inst.OnUIElementTouchUp -= OnClick;

            if (IsNewIcon)
            {
                if (m_DraggingIcon != null)
                {
                    GameObject.Destroy(m_DraggingIcon);
                }
                m_DraggingIcon = null;
            }

            if (endDrag != null)
            {
                endDrag(Data);
            }
        }

        private void OnDrop(GameObject go, PointerEventData data)
        {
            //发送Drop事件 gd 是Drag控件
            GameObject gd = data.pointerDrag;
            // The source Data comes from the dragged object's listener parameter. The drop is
            // ignored silently when there is no listener or the parameter is not a
            // GameUIComponent.
            if (gd == null)
                return;
            var drag = gd.GetComponent<DragEventTriggerListener2>();
            if (drag == null)
            {
                return;
            }
            var gm = drag.parameter as GameUIComponent;
            if (gm == null)
            {
                return;
            }

            if (onDrop != null)
            {
                onDrop(gm.Data, Data);
            }
        }

        private void OnPointerEnter(GameObject go, PointerEventData data)
        {
            // The second argument is a boxed bool: true on enter, false on exit.
            if(onDropPointer != null)
                onDropPointer(Data,true);
        }

        private void OnPointerExit(GameObject go, PointerEventData data)
        {
            if (onDropPointer != null)
                onDropPointer(Data, false);
        }

        /// <summary>
        /// Used only by TweenPosEffectToBegin. TweenPosEffectToEnd calls NextActionFinish directly.
        /// </summary>
        void FinishTween()
        {
            //PERF 下一帧执行，防止Tween触发未完成情况下的显隐发生冲突
            PelvaVio.Events.Common.NextFrameExecute += NextActionFinish;
        }

        private void NextActionFinish()
        {
            if(mGraphic != null)
                mGraphic.raycastTarget =true;
            // Requires m_DraggingIcon to be non-null. The object is reparented with its world
            // position kept and then moved to dragBeforePos.
            m_DraggingIcon.transform.SetParent(parentUI, true);
            m_DraggingIcon.transform.position = dragBeforePos;
            m_DraggingIcon = null;

            EventDelegate.Callback action = mFinishAction;
            mFinishAction = null;
            if (action != null)
            {
                action();
            }
        }

        /// <summary>
        /// 执行拖拽回到原位置的Tween
        /// </summary>
        /// <param name="dur"></param>
        /// <param name="action"></param>
        public void TweenPosEffectToBegin(float dur,EventDelegate.Callback action)
        {
            //克隆的模式下不需要Tween
            if (IsNewIcon || m_DraggingIcon == null)
                return;

            // The action is stored before branching so that both the immediate path and the
            // tweened path run it. The early return above drops the action without ever calling
            // it.
            mFinishAction = action;

            // A zero or negative duration still finishes one frame later, through FinishTween.
            if (dur <= 0)
            {
                FinishTween();
            }
            else
            {
                TweenPosition tp = TweenPosition.Begin(m_DraggingIcon, dur, dragBeforePos);
                tp.SetOnFinishedOneShot(FinishTween);
                tp.easeType = EaseType.easeInQuart;
                tp.worldSpace = true;
                // The tween starts from the object's current position, wherever the drag left it.
                tp.from = tp.value;
                tp.to = dragBeforePos;
            }
        }

        /// <summary>
        /// 执行拖拽到目标位置的Tween
        /// </summary>
        /// <param name="dur"></param>
        /// <param name="endpos"></param>
        /// <param name="action"></param>
        public void TweenPosEffectToEnd(float dur, Vector3 endpos,EventDelegate.Callback action)
        {
            // Targets this gameObject in either mode. When the tween finishes, NextActionFinish
            // moves the object back under parentUI at dragBeforePos.
            m_DraggingIcon = gameObject;
            mFinishAction = action;
            if (dur <= 0)
            {
                NextActionFinish();
            }
            else
            {
                // Raycasting stays off while the tween runs; NextActionFinish turns it back on.
                if(mGraphic != null)
                    mGraphic.raycastTarget = false;
                TweenPosition tp = TweenPosition.Begin(m_DraggingIcon, dur, endpos);
                tp.SetOnFinishedOneShot(NextActionFinish);
                tp.easeType = EaseType.easeInQuart;
                tp.worldSpace = true;
                tp.from = tp.value;
                tp.to = endpos;
            }
        }

        /// <summary>
        /// 开始拖拽
        /// </summary>
        /// <param name="func"></param>
        public void AddBeginDragCallBack(OneDataDelegate func)
        {
            // This is a multicast +=, so adding the same delegate twice makes it run twice. The
            // other Add methods below behave the same way.
            beginDrag += func;
        }


        /// <summary>
        /// 拖拽结束 - callback不等同于接受事件代理，不代表Drop接受方的信息
        /// </summary>
        /// <param name="func"></param>
        public void AddEndDragCallBack(OneDataDelegate func)
        {
            endDrag += func;
        }

        /// <summary>
        /// 接受到DragDrop
        /// </summary>
        /// <param name="func"></param>
        public void AddDropCallBack(TwoDataDelegate func)
        {
            onDrop += func;
        }

        /// <summary>
        /// DragDrap进入退出事件
        /// </summary>
        /// <param name="func"></param>
        public void AddDropPointerCallBack(TwoDataDelegate func)
        {
            onDropPointer += func;
        }
    }
}
