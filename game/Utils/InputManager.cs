/*
 * Wraps the EasyTouch gesture library and an ETCJoystick in one lazily created shared instance
 * that re-raises every gesture as its own event and reports stick movement as an angle plus axis
 * value. Initialize must run first: it finds the joystick under the EasyTouch object's parent,
 * subscribes to all the library's static gesture events and to the stick's move callbacks, then
 * hides the stick. Gesture callbacks flow through private handlers into the public events. Stick
 * moves are filtered against the last reported value before reaching OnStickMove. Destroy removes
 * the root object and every subscription and clears the initialized flag.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;
using System;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Utils
{
    public class InputManager
    {
        public delegate void TouchEventHandler(Gesture gesture);
        /// <summary>
        /// Mask used by GetGameObjectID's raycast; its default value of 0 selects no layers, so
        /// picking finds nothing until it is set.
        /// </summary>
        public LayerMask PickableLayers { get; set; }
        /// <summary>
        /// These events fire only after Initialize has hooked the matching EasyTouch static event;
        /// before that, subscribers receive nothing.
        /// </summary>
        public event TouchEventHandler OnSimpleTap;
        public event TouchEventHandler OnDoubleTap;
        public event TouchEventHandler OnLongTap;
        public event TouchEventHandler OnLongTapStart;
        public event TouchEventHandler OnLongTapEnd;
        public event TouchEventHandler OnDragStart;
        public event TouchEventHandler OnDrag;
        public event TouchEventHandler OnDragEnd;
        public event TouchEventHandler OnSwipeStart;
        public event TouchEventHandler OnSwipe;
        public event TouchEventHandler OnSwipeEnd;
        public event TouchEventHandler OnTwist;
        public event TouchEventHandler OnPinchIn;
        public event TouchEventHandler OnPinchOut;
        public event TouchEventHandler OnPinchEnd;
        public event TouchEventHandler OnTwistEnd;
        public event TouchEventHandler OnTouchUp;
        public event TouchEventHandler OnTouchDown;

        public event TouchEventHandler OnTouchStart;
        public event TouchEventHandler OnOverUIElement;
        public event TouchEventHandler OnUIElementTouchDown;
        public event TouchEventHandler OnUIElementTouchUp;
        public event TouchEventHandler OnUIElementTouchDownBegin;

        /// <summary>
        /// Guards Initialize against subscribing twice, which would make each gesture fire every
        /// event twice; Destroy resets it.
        /// </summary>
        bool initialized = false;
        /// <summary>
        /// Parent of the EasyTouch object, holding the joystick and the mask child; it is shown,
        /// sized and destroyed as a unit.
        /// </summary>
        GameObject go;
        ETCJoystick stick;
        Image backgroundImage;
        Image joystickImage;
        GameObject objStickMask;
        /// <summary>
        /// Last stick value passed to OnStickMove, used to drop tiny changes; MoveEnd resets it to
        /// zero so the next move is measured from rest.
        /// </summary>
        Vector2 vJoysticPos = Vector2.zero;
        public Image JoystickImage
        {
            get { return joystickImage;}
        }
        /// <summary>
        /// Invoked with the angle from Axis2Angle and the raw stick value, which is passed in both
        /// vector slots.
        /// </summary>
        public Action<float, Vector2, Vector2> OnStickMove;
        public Action OnStickMoveEnd;
        public Action OnStickMoveStart;

        static InputManager inst = null;
        /// <summary>
        /// Created on first access; as a plain class it needs no scene object, but it does nothing
        /// useful until Initialize is called.
        /// </summary>
        public static InputManager Inst
        {
            get
            {
                if (inst == null) {
                    inst = new InputManager();
                }
                return inst;
            }
        }

        /// <summary>
        /// Clearing first leaves exactly one camera in EasyTouch's pick list, so calling this again
        /// replaces the camera.
        /// </summary>
        public void SetPickCamera(Camera cam)
        {
            EasyTouch.instance.touchCameras.Clear();
            EasyTouch.instance.touchCameras.Add(new ECamera(cam, false));
        }

        public void RemovePickCamera(Camera cam)
        {
        }

        /// <summary>
        /// Unlike SetJoyStickVisible, this also activates the root object unconditionally, so the
        /// container is live even when the stick itself is hidden; Initialize relies on this to end
        /// with the stick hidden.
        /// </summary>
        public void SetMainJoyStickVisible(bool visible)
        {
            go.SetActive(true);
            if (null != stick) {
                stick.gameObject.SetActive(visible);
                backgroundImage.enabled = visible;
                objStickMask.SetActive(visible);
            }
        }

        /// <summary>
        /// Toggles the stick, its background image and the mask together; before Initialize, while
        /// stick is null, nothing happens.
        /// </summary>
        public void SetJoyStickVisible(bool visible)
        {
            if (null != stick) {
                stick.gameObject.SetActive(visible);
                backgroundImage.enabled = visible;
                objStickMask.SetActive(visible);
            }
        }

        public void SetMainJoyStickEnable(bool enabled) {
        }

        /// <summary>
        /// Forwards a release to the stick so code can end a stick drag itself; a no-op while stick
        /// is null.
        /// </summary>
        public void JoyStickDragUp()
        {
            if (null != stick) {
                stick.OnUp(true);
            }
        }

        public void JoyStickDrag(Vector2 startPos, Vector2 endPos, float radius)
        {
            if (null != stick) {
                stick.OnDrag(startPos, endPos, radius);
            }
        }

        /// <summary>
        /// Takes the offset as fractions of the root rect and turns it into pixels, then subtracts
        /// half the stick's size so the stick's centre lands on that point. Example: root 1000x500,
        /// offset (0.1, 0.2) gives (100, 100); a 200x200 stick then gives an anchorOffet of (0, 0).
        /// </summary>
        public void SetJoyStickAnchorOffet(Vector2 offset)
        {
            if (null != stick) {
                RectTransform rt = go.gameObject.transform as RectTransform;
                offset.x *= rt.rect.width;
                offset.y *= rt.rect.height;
                rt = stick.gameObject.transform as RectTransform;
                offset.x -= rt.rect.width / 2f;
                offset.y -= rt.rect.height / 2f;
                stick.anchorOffet = offset;
            }
        }

        /// <summary>
        /// Expects an ETCJoystick under the EasyTouch parent, a child named Image_zhezhao on that
        /// parent, and a Thumb child with a sprite on the stick; if any is missing the lookups
        /// below throw and initialized stays false.
        /// </summary>
        public void Initialize()
        {
            if (false == initialized)
            {
                go = EasyTouch.instance.gameObject.transform.parent.gameObject;

                EasyTouch.On_SimpleTap += new EasyTouch.SimpleTapHandler(EasyTouch_On_SimpleTap);
                EasyTouch.On_DoubleTap += new EasyTouch.DoubleTapHandler(EasyTouch_On_DoubleTap);
                EasyTouch.On_LongTap += new EasyTouch.LongTapHandler(EasyTouch_On_LongTap);
                EasyTouch.On_LongTapStart += new EasyTouch.LongTapStartHandler(EasyTouch_On_LongTapStart);
                EasyTouch.On_LongTapEnd += new EasyTouch.LongTapEndHandler(EasyTouch_On_LongTapEnd);
                EasyTouch.On_DragStart += new EasyTouch.DragStartHandler(EasyTouch_On_DragStart);
                EasyTouch.On_Drag += new EasyTouch.DragHandler(EasyTouch_On_Drag);
                EasyTouch.On_DragEnd += new EasyTouch.DragEndHandler(EasyTouch_On_DragEnd);
                EasyTouch.On_SwipeStart += new EasyTouch.SwipeStartHandler(EasyTouch_On_SwipeStart);
                EasyTouch.On_Swipe += new EasyTouch.SwipeHandler(EasyTouch_On_Swipe);
                EasyTouch.On_SwipeEnd += new EasyTouch.SwipeEndHandler(EasyTouch_On_SwipeEnd);
                EasyTouch.On_Twist += new EasyTouch.TwistHandler(EasyTouch_On_Twist);
                EasyTouch.On_TwistEnd += new EasyTouch.TwistEndHandler(EasyTouch_On_TwistEnd);
                EasyTouch.On_PinchIn += new EasyTouch.PinchInHandler(EasyTouch_On_PinchIn);
                EasyTouch.On_PinchOut += new EasyTouch.PinchOutHandler(EasyTouch_On_PinchOut);
                EasyTouch.On_PinchEnd += new EasyTouch.PinchEndHandler(EasyTouch_On_PinchEnd);
                EasyTouch.On_TouchDown += new EasyTouch.TouchDownHandler(EasyTouch_On_TouchDown);
                EasyTouch.On_TouchUp += new EasyTouch.TouchUpHandler(EasyTouch_On_TouchUp);
                EasyTouch.On_OverUIElement += new EasyTouch.OverUIElementHandler(EasyTouch_On_OverUIElement);
                EasyTouch.On_UIElementTouchDown += new EasyTouch.UIElementTouchDownHandler(EasyTouch_On_UIElementTouchDown);
                EasyTouch.On_UIElementTouchUp += new EasyTouch.UIElementTouchUpHandler(EasyTouch_On_UIElementTouchUp);
                EasyTouch.On_UIElementTouchDownBegin += new EasyTouch.UIElementTouchDownBegin(EasyTouch_On_UIElementTouchDownBegin);

                EasyTouch.On_TouchStart += new EasyTouch.TouchStartHandler(EasyTouch_On_TouchStart);
                // The true argument includes inactive children, so the stick is found even when
                // hidden.
                stick = go.GetComponentInChildren<ETCJoystick>(true);
                stick.onMove.AddListener(new UnityAction<Vector2>(EasyTouch_On_Move));
                stick.onMoveEnd.AddListener(new UnityAction(EasyTouch_On_MoveEnd));
                stick.onMoveStart.AddListener(new UnityAction(EasyTouch_On_MoveStart));
                // Searching from the stick itself can return an Image on the stick object before
                // any child, so backgroundImage is the first Image in that hierarchy.
                backgroundImage = stick.GetComponentInChildren<Image>(true);
                objStickMask = go.transform.Find("Image_zhezhao").gameObject;
                RectTransform rt = stick.gameObject.transform.Find("Thumb") as RectTransform;
                joystickImage = rt.GetComponentInChildren<Image>(true);
                // Sizes the thumb to its sprite's pixel rectangle so the graphic is not stretched
                // by the layout size.
                rt.sizeDelta = new Vector2(joystickImage.sprite.textureRect.width, joystickImage.sprite.textureRect.height);
                // Zero duration sets the thumb's alpha to 0.4 at once; the true flag makes the
                // fade ignore time scale.
                joystickImage.CrossFadeAlpha(0.4f, 0.0f, true);
                initialized = true;
                // Runs after the flag is set, so the root is active while the stick, background
                // and mask start hidden.
                SetMainJoyStickVisible(false);
            }
        }


        /// <summary>
        /// Atan2 with x first measures the angle from the +Y axis toward +X, in degrees within
        /// (-180, 180]. Examples: (0, 1) gives 0, (1, 0) gives 90, (0, -1) gives 180, (-1, 0) gives
        /// -90.
        /// </summary>
        public static float Axis2Angle(Vector2 axis)
        {
            float angle = Mathf.Atan2(axis.x, axis.y);
            return angle * Mathf.Rad2Deg;
        }


        /// <summary>
        /// Returns straight away when the stick already exists; otherwise it also does nothing.
        /// </summary>
        public void CreateMainStick()
        {
            if (null != stick) {
                return;
            }
        }




        /// <summary>
        /// Each handler below re-raises one EasyTouch callback through the matching public event;
        /// the null check skips the call when no one has subscribed, since invoking an empty event
        /// throws.
        /// </summary>
        void EasyTouch_On_TouchStart(Gesture gesture)
        {
            if (OnTouchStart != null)
                OnTouchStart(gesture);
        }

        void EasyTouch_On_OverUIElement(Gesture gesture)
        {
            if (OnOverUIElement != null)
                OnOverUIElement(gesture);
        }

        void EasyTouch_On_UIElementTouchDown(Gesture gesture)
        {
            if (OnUIElementTouchDown != null)
                OnUIElementTouchDown(gesture);
        }

        void EasyTouch_On_UIElementTouchUp(Gesture gesture)
        {
            if (OnUIElementTouchUp != null)
                OnUIElementTouchUp(gesture);
        }

        void EasyTouch_On_UIElementTouchDownBegin(Gesture gesture)
        {
            if (OnUIElementTouchDownBegin != null)
                OnUIElementTouchDownBegin(gesture);
        }

        void EasyTouch_On_TwistEnd(Gesture gesture)
        {
            if (OnTwistEnd != null)
                OnTwistEnd(gesture);
        }
        public void EasyTouch_On_PinchIn(Gesture gesture)
        {
            if (OnPinchIn != null)
                OnPinchIn(gesture);
        }
        public void EasyTouch_On_PinchOut(Gesture gesture)
        {
            if (OnPinchOut != null)
                OnPinchOut(gesture);
        }
        void EasyTouch_On_PinchEnd(Gesture gesture)
        {
            if (OnPinchEnd != null)
                OnPinchEnd(gesture);
        }
        void EasyTouch_On_Twist(Gesture gesture)
        {
            if (OnTwist != null)
                OnTwist(gesture);
        }
        void EasyTouch_On_SwipeEnd(Gesture gesture)
        {
            if (OnSwipeEnd != null)
                OnSwipeEnd(gesture);
        }
        void EasyTouch_On_Swipe(Gesture gesture)
        {
            if (OnSwipe != null)
                OnSwipe(gesture);
        }
        void EasyTouch_On_SwipeStart(Gesture gesture)
        {
            if (OnSwipeStart != null)
                OnSwipeStart(gesture);
        }
        void EasyTouch_On_DragEnd(Gesture gesture)
        {
            if (OnDragEnd != null)
                OnDragEnd(gesture);
        }
        void EasyTouch_On_Drag(Gesture gesture)
        {
            if (OnDrag != null)
                OnDrag(gesture);
        }
        void EasyTouch_On_DragStart(Gesture gesture)
        {
            if (OnDragStart != null)
                OnDragStart(gesture);
        }
        void EasyTouch_On_LongTapEnd(Gesture gesture)
        {
            if (OnLongTapEnd != null)
                OnLongTapEnd(gesture);
        }
        void EasyTouch_On_LongTapStart(Gesture gesture)
        {
            if (OnLongTapStart != null)
                OnLongTapStart(gesture);
        }
        void EasyTouch_On_LongTap(Gesture gesture)
        {
            if (OnLongTap != null)
                OnLongTap(gesture);
        }
        void EasyTouch_On_SimpleTap(Gesture gesture)
        {
            if (OnSimpleTap != null)
                OnSimpleTap(gesture);
        }
        void EasyTouch_On_DoubleTap(Gesture gesture)
        {
            if (OnDoubleTap != null)
                OnDoubleTap(gesture);
        }
        void EasyTouch_On_TouchDown(Gesture gesture)
        {
            if (OnTouchDown != null)
                OnTouchDown(gesture);
        }
        void EasyTouch_On_TouchUp(Gesture gesture)
        {
            if (OnTouchUp != null)
                OnTouchUp(gesture);
        }


        /// <summary>
        /// Drops updates whose squared distance from the last reported value is under 0.1, about
        /// 0.316 in stick units. Example: from (0, 0), a move to (0.2, 0.2) gives 0.08 and is
        /// ignored; (0.3, 0.2) gives 0.13 and is reported.
        /// </summary>
        void EasyTouch_On_Move(Vector2 delta)
        {
            if ((delta - vJoysticPos).sqrMagnitude < .1f) {
                return;
            }
            // Stored only when the change passes the filter, so slow drift accumulates until it
            // crosses the threshold.
            vJoysticPos = delta;
            if (OnStickMove != null)
            {
                OnStickMove.Invoke(Axis2Angle(delta), delta, delta);
            }
        }

        /// <summary>
        /// Resets before notifying so a handler that triggers a new move is compared against rest.
        /// </summary>
        void EasyTouch_On_MoveEnd()
        {
            vJoysticPos = Vector2.zero;
            if (OnStickMoveEnd != null)
            {
                OnStickMoveEnd.Invoke();
            }
        }

        void EasyTouch_On_MoveStart()
        {
            if (OnStickMoveStart != null)
            {
                OnStickMoveStart.Invoke();
            }
        }

        /// <summary>
        /// Object.Destroy is deferred until the end of the frame, so stick can still be used below
        /// to remove its listeners. Removing with new delegate instances works because delegates
        /// compare by target and method.
        /// </summary>
        public void Destroy()
        {
            GameObject.Destroy(go);

            EasyTouch.On_SimpleTap -= new EasyTouch.SimpleTapHandler(EasyTouch_On_SimpleTap);
            EasyTouch.On_LongTap -= new EasyTouch.LongTapHandler(EasyTouch_On_LongTap);
            EasyTouch.On_LongTapStart -= new EasyTouch.LongTapStartHandler(EasyTouch_On_LongTapStart);
            EasyTouch.On_LongTapEnd -= new EasyTouch.LongTapEndHandler(EasyTouch_On_LongTapEnd);
            EasyTouch.On_DragStart -= new EasyTouch.DragStartHandler(EasyTouch_On_DragStart);
            EasyTouch.On_Drag -= new EasyTouch.DragHandler(EasyTouch_On_Drag);
            EasyTouch.On_DragEnd -= new EasyTouch.DragEndHandler(EasyTouch_On_DragEnd);
            EasyTouch.On_SwipeStart -= new EasyTouch.SwipeStartHandler(EasyTouch_On_SwipeStart);
            EasyTouch.On_Swipe -= new EasyTouch.SwipeHandler(EasyTouch_On_Swipe);
            EasyTouch.On_SwipeEnd -= new EasyTouch.SwipeEndHandler(EasyTouch_On_SwipeEnd);
            EasyTouch.On_Twist -= new EasyTouch.TwistHandler(EasyTouch_On_Twist);
            EasyTouch.On_TwistEnd -= new EasyTouch.TwistEndHandler(EasyTouch_On_TwistEnd);
            EasyTouch.On_DoubleTap -= new EasyTouch.DoubleTapHandler(EasyTouch_On_DoubleTap);
            EasyTouch.On_PinchIn -= new EasyTouch.PinchInHandler(EasyTouch_On_PinchIn);
            EasyTouch.On_PinchOut -= new EasyTouch.PinchOutHandler(EasyTouch_On_PinchOut);
            EasyTouch.On_PinchEnd -= new EasyTouch.PinchEndHandler(EasyTouch_On_PinchEnd);
            EasyTouch.On_TouchDown -= new EasyTouch.TouchDownHandler(EasyTouch_On_TouchDown);
            EasyTouch.On_TouchUp -= new EasyTouch.TouchUpHandler(EasyTouch_On_TouchUp);
            EasyTouch.On_TouchStart -= new EasyTouch.TouchStartHandler(EasyTouch_On_TouchStart);

            EasyTouch.On_OverUIElement -= new EasyTouch.OverUIElementHandler(EasyTouch_On_OverUIElement);
            EasyTouch.On_UIElementTouchDown -= new EasyTouch.UIElementTouchDownHandler(EasyTouch_On_UIElementTouchDown);
            EasyTouch.On_UIElementTouchUp -= new EasyTouch.UIElementTouchUpHandler(EasyTouch_On_UIElementTouchUp);
            EasyTouch.On_UIElementTouchDownBegin -= new EasyTouch.UIElementTouchDownBegin(EasyTouch_On_UIElementTouchDownBegin);

            if (null != stick) {
                stick.onMove.RemoveListener(new UnityAction<Vector2>(EasyTouch_On_Move));
                stick.onMoveEnd.RemoveListener(new UnityAction(EasyTouch_On_MoveEnd));
                stick.onMoveStart.RemoveListener(new UnityAction(EasyTouch_On_MoveStart));
            }
            // Cleared so Initialize can run again, though it will look for the EasyTouch parent
            // afresh.
            initialized = false;
        }

        /// <summary>
        /// 返回触摸点的GameObject.ID, 如果没有则返回string.Empty
        /// </summary>
        /// <returns>The game object I.</returns>
        /// <param name="position">Position.</param>
        /// <param name="paramName">TouchParamName.</param> 
        public string GetGameObjectID(Vector2 position, string paramName)
        {
            // Uses the engine's main camera, not the one set by SetPickCamera.
            Camera cam = MUEngine.MURoot.MUCamera.Camera;
            Ray ray = cam.ScreenPointToRay(position);  
            RaycastHit hit;  
            LayerMask layerMask = this.PickableLayers;
            GameObject selectObj = null;

            // Casts without a distance limit and keeps only the nearest collider on
            // PickableLayers.
            if (Physics.Raycast(ray, out hit, float.MaxValue, layerMask))
            {
                selectObj = hit.collider.gameObject;
            }

            // Stays empty when nothing is hit, the hit object has no ControllerExt, or the named
            // parameter is null.
            string tableID = string.Empty;
            if (null != selectObj)
            {
                ControllerExt selectCmp = selectObj.GetComponent<ControllerExt>();
                if (null != selectCmp)
                {
                    object param = selectCmp.getParam(paramName);
                    if (param != null)
                    {
                        // A direct cast, so a parameter of a type other than string throws
                        // InvalidCastException rather than returning empty.
                        tableID = (string)param;
                    }
                }
            }

            return tableID;
        }
    }
}
