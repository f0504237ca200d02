/*
 * Forwards touch, stick, key and app events to a Lua table and moves the main camera from
 * gestures. InitInput caches the table's callbacks by name, then initInput subscribes private
 * handlers to InputManager events. Each handler filters the event (2D map shown, null gesture,
 * multi-touch, finger over UI) and calls its Lua function with the table pushed first.
 * OnTouchStart records whether a touch began over UI, and the swipe, touch-up and touch-down
 * handlers reuse that flag. Stick events keep an active flag and an angle that GetStickDirection
 * turns into a world direction.
 */
using UnityEngine;
using LuaInterface;
using HedgehogTeam.EasyTouch;
using Utils;
using MUEngine;
using PelvaVio.Functions;

namespace PelvaVio
{
    public class LuaInputMod
    {
        /// <summary>
        /// Key read from a picked object's ControllerExt parameters to get its character id;
        /// GetGameObjectID passes the same key to InputManager.
        /// </summary>
        public const string CHARACTER_ID = "Character_ID";

        /// <summary>
        /// Set by onStickMove and cleared by onStickMoveEnd. GetStickDirection returns zero while
        /// it is false, and onStickMoveEnd checks it so that repeated end events raise onStickStop
        /// only once.
        /// </summary>
        private bool stickActive;
        /// <summary>
        /// Last stick angle in degrees from onStickMove; GetStickDirection uses it as a yaw around
        /// the world Y axis.
        /// </summary>
        private float stickDegree;

        //单例
        private static LuaInputMod _instance;

        //lua方法
        LuaTable _table;

        /// <summary>
        /// These callbacks are filled by InitInput and are null before it runs. A null field makes
        /// the matching forwarder return without calling into Lua.
        /// </summary>
        LuaFunction onClickFunc = null;
        LuaFunction onDoubleClickFunc = null;
        LuaFunction onLongPressFunc = null;
        LuaFunction onLongPressStartFunc = null;
        LuaFunction onLongPressEndFunc = null;
        LuaFunction onStickMoveFunc = null;
        LuaFunction onStickStopFunc = null;
        /// <summary>
        /// Called by NotifySomeInput with only the table as argument, for simple taps, drag starts
        /// and UI touch-down begins.
        /// </summary>
        LuaFunction onReceiveSomeInput = null;
        LuaFunction onTouchUpFunc = null;
        LuaFunction onKeyPress = null;
        LuaFunction onKeyUp = null;
        LuaFunction onKeyDown = null;

        LuaFunction onLuaSwipe = null;
        LuaFunction onLuaPinchInOut = null;
        LuaFunction onLuaPinchEnd = null;
        LuaFunction onLuaTouchDown = null;
        
        LuaFunction onTouchDownUI = null;
        LuaFunction onTouchUpUI = null;
        LuaFunction onApplicationPause = null;

        /// <summary>
        /// These two are reached only through the public OnTempSwitchScene and OnTempSendGMCmd
        /// methods, not through InputManager events.
        /// </summary>
        LuaFunction onTempSwitchScene = null;
        LuaFunction onTempSendGMCmd = null;

        /// <summary>
        /// Looked up as "OnAutoQuality" with a capital O, unlike the other names, so the Lua table
        /// must use that exact spelling.
        /// </summary>
        LuaFunction onAutoQuality = null;

        /// <summary>
        /// Starts true, so a swipe before the first OnTouchStart counts as over UI and does not
        /// move the camera. OnTouchStart overwrites it at every touch start.
        /// </summary>
        bool _isOverUI = true;

        public LuaInputMod()
        {
            
        }

        /// <summary>
        /// Creates the shared instance on the first call and returns the same one afterwards. The
        /// stick handlers reach Lua through this instance.
        /// </summary>
        public static LuaInputMod Instance()
        {
            if (null == _instance)
            {
                _instance = new LuaInputMod();
            }

            return _instance;
        }

        /// <summary>
        /// Must run before input is wanted. It caches the callbacks first and subscribes the
        /// handlers afterwards, so the first event already finds its Lua function. A second call
        /// subscribes every handler again, and each event would then reach Lua twice.
        /// </summary>
        public void InitInput(LuaTable table)
        {
            _table = table;

            // Each lookup replaces the previous field value, so calling with a new table rebinds
            // every callback to that table.
            onClickFunc        = _table.GetLuaFunction("onClick");
            onDoubleClickFunc  = _table.GetLuaFunction("onDoubleClick");
            onLongPressFunc    = _table.GetLuaFunction("onLongPress");
            onLongPressStartFunc = _table.GetLuaFunction("onLongPressStart");
            onLongPressEndFunc = _table.GetLuaFunction("onLongPressEnd");
            onStickMoveFunc    = _table.GetLuaFunction("onStickMove");
            onStickStopFunc    = _table.GetLuaFunction("onStickStop");
            onReceiveSomeInput = _table.GetLuaFunction("onReceiveSomeInput");
            onTouchUpFunc      = _table.GetLuaFunction("onTouchUp");
            onKeyPress         = _table.GetLuaFunction("onKeyPress");
            onKeyUp            = _table.GetLuaFunction("onKeyUp");
            onKeyDown          = _table.GetLuaFunction("onKeyDown");

            onLuaSwipe         = _table.GetLuaFunction("onSwipe");
            onLuaPinchInOut    = _table.GetLuaFunction("onPinchInOut");
            onLuaPinchEnd      = _table.GetLuaFunction("onPinchEnd");
            onLuaTouchDown     = _table.GetLuaFunction("onTouchDown");

            onTempSwitchScene  = _table.GetLuaFunction("onTempSwitchScene");
            onTempSendGMCmd    = _table.GetLuaFunction("onTempSendGMCmd");

            onTouchDownUI      = _table.GetLuaFunction("onTouchDownUI");
            onTouchUpUI        = _table.GetLuaFunction("onTouchUpUI");
            onApplicationPause = _table.GetLuaFunction("onApplicationPause");

            onAutoQuality      = _table.GetLuaFunction("OnAutoQuality");
            
            // Subscribing only after all lookups means no handler can fire while the callback
            // fields are still unset.
            initInput();

            // Exposes GetStickDirection through Common. The delegate holds this instance, so its
            // stickActive and stickDegree are the ones read.
            Common.GetStickDirection += GetStickDirection;
        }

        public void CreateMainStick()
        {
            Utils.InputManager.Inst.CreateMainStick();
        }

        /// <summary>
        /// OnSwipe calls this before its UI check. Lua therefore sees every swipe together with the
        /// over-UI flag, while only swipes that began outside UI move the camera.
        /// </summary>
        private void OnLuaSwipe(bool overui, Vector2 deltaPosition)
        {
            if(null != onLuaSwipe)
            {
                // Every forwarder uses the same sequence: BeginPCall, pushes, PCall, EndPCall.
                // Arguments are pushed in the order the Lua function takes them, with the table
                // first so it arrives as self.
                onLuaSwipe.BeginPCall();
                onLuaSwipe.Push(_table);
                onLuaSwipe.Push(overui);
                onLuaSwipe.Push(deltaPosition);
                onLuaSwipe.PCall();
                onLuaSwipe.EndPCall();
            }
        }

        /// <summary>
        /// pinchin is true when called from onPinchIn and false from onPinchOut. delta is
        /// gesture.deltaPinch unchanged.
        /// </summary>
        private void OnLuaPinchInOut(bool pinchin, float delta)
        {
            if (null != onLuaPinchInOut)
            {
                onLuaPinchInOut.BeginPCall();
                onLuaPinchInOut.Push(_table);
                onLuaPinchInOut.Push(pinchin);
                onLuaPinchInOut.Push(delta);
                onLuaPinchInOut.PCall();
                onLuaPinchInOut.EndPCall();

            }
        }

        private void OnLuaPinchEnd()
        {
            if(null != onLuaPinchEnd)
            {
                onLuaPinchEnd.BeginPCall();
                onLuaPinchEnd.Push(_table);
                onLuaPinchEnd.PCall();
                onLuaPinchEnd.EndPCall();
            }
        }

        /// <summary>
        /// Reached only for single-finger touches while the 2D map is hidden. The screen position
        /// is sent as two separate numbers, x then y, not as a Vector2.
        /// </summary>
        private void OnLuaTouchDown(bool overui, Gesture gesture)
        {
            if (null != onLuaTouchDown)
            {
                onLuaTouchDown.BeginPCall();
                onLuaTouchDown.Push(_table);
                onLuaTouchDown.Push(overui);
                onLuaTouchDown.Push(gesture.position.x);
                onLuaTouchDown.Push(gesture.position.y);
                onLuaTouchDown.PCall();
                onLuaTouchDown.EndPCall();

            }
        }
        
        /// <summary>
        /// Shared by three events (simple tap, drag start, UI touch-down begin), so Lua gets one
        /// generic notice per such event. On a simple tap, OnClick runs first because it was
        /// subscribed first.
        /// </summary>
        private void NotifySomeInput(Gesture gesture)
        {
            if(null != onReceiveSomeInput)
            {
                onReceiveSomeInput.BeginPCall();
                onReceiveSomeInput.Push(_table);
                onReceiveSomeInput.PCall();
                onReceiveSomeInput.EndPCall();
            }
        }

        /// <summary>
        /// Returns without calling Lua when the gesture is null or the 2D map is shown. Otherwise
        /// it sends the tapped object's character id and the tap position.
        /// </summary>
        private void OnClick(Gesture gesture)
        {
            if (gesture == null)
            {
                return;
            }

            if(Map2DManager.Inst.IsShow)
            {
                return;
            }

            // id stays string.Empty when nothing was picked, the object has no ControllerExt, or
            // the parameter is absent.
            string id = string.Empty;
            if (gesture.pickedObject != null)
            {
                GameObject go = gesture.pickedObject;
                ControllerExt ext = go.GetComponent<ControllerExt>();
                if (ext != null)
                {
                    object param = ext.getParam(CHARACTER_ID);
                    if (param != null)
                    {
                        // The stored parameter must be a string; any other type makes this cast
                        // throw InvalidCastException.
                        id = (string)param;
                    }
                }
            }

            if (null != onClickFunc)
            {
                onClickFunc.BeginPCall();
                onClickFunc.Push(_table);
                onClickFunc.Push(id);
                onClickFunc.Push(gesture.position.x);
                onClickFunc.Push(gesture.position.y);
                onClickFunc.PCall();
                onClickFunc.EndPCall();



            }
        }
        /// <summary>
        /// Uses the same filters and id lookup as OnClick. The local onClickFunc hides the field of
        /// that name and falls back to it, so a table without onDoubleClick receives a double tap
        /// through onClick.
        /// </summary>
        private void OnDoubleClick(Gesture gesture)
        {
            LuaFunction onClickFunc = onDoubleClickFunc != null ? onDoubleClickFunc : this.onClickFunc; // a double tap goes to onDoubleClick when the table has one
            if (gesture == null)
            {
                return;
            }

            if (Map2DManager.Inst.IsShow)
            {
                return;
            }

            string id = string.Empty;
            if (gesture.pickedObject != null)
            {
                GameObject go = gesture.pickedObject;
                ControllerExt ext = go.GetComponent<ControllerExt>();
                if (ext != null)
                {
                    object param = ext.getParam(CHARACTER_ID);
                    if (param != null)
                    {
                        id = (string)param;
                    }
                }
            }

            if (null != onClickFunc)
            {
                onClickFunc.BeginPCall();
                onClickFunc.Push(_table);
                onClickFunc.Push(id);
                onClickFunc.Push(gesture.position.x);
                onClickFunc.Push(gesture.position.y);
                onClickFunc.PCall();
                onClickFunc.EndPCall();

            }
        }
        /// <summary>
        /// Bound to OnLongTap. It uses the same null check, map check and id lookup as OnClick,
        /// then calls onLongPress with the id and position.
        /// </summary>
        private void onLongPress(Gesture gesture)
        {
            if (gesture == null)
            {
                return;
            }

            if (Map2DManager.Inst.IsShow)
            {
                return;
            }

            string id = string.Empty;
            if (gesture.pickedObject != null)
            {
                GameObject go = gesture.pickedObject;
                ControllerExt ext = go.GetComponent<ControllerExt>();
                if (ext != null)
                {
                    object param = ext.getParam(CHARACTER_ID);
                    if (param != null)
                    {
                        id = (string)param;
                    }
                }
            }

            if (null != onLongPressFunc)
            {
                onLongPressFunc.BeginPCall();
                onLongPressFunc.Push(_table);
                onLongPressFunc.Push(id);
                onLongPressFunc.Push(gesture.position.x);
                onLongPressFunc.Push(gesture.position.y);
                onLongPressFunc.PCall();
                onLongPressFunc.EndPCall();


            }
        }

        /// <summary>
        /// Bound to OnLongTapStart; same filters and arguments as onLongPress, sent to
        /// onLongPressStart.
        /// </summary>
        private void onLongPressStart(Gesture gesture)
        {
            if (gesture == null)
            {
                return;
            }

            if (Map2DManager.Inst.IsShow)
            {
                return;
            }

            string id = string.Empty;
            if (gesture.pickedObject != null)
            {
                GameObject go = gesture.pickedObject;
                ControllerExt ext = go.GetComponent<ControllerExt>();
                if (ext != null)
                {
                    object param = ext.getParam(CHARACTER_ID);
                    if (param != null)
                    {
                        id = (string)param;
                    }
                }
            }

            if (null != onLongPressStartFunc)
            {
                onLongPressStartFunc.BeginPCall();
                onLongPressStartFunc.Push(_table);
                onLongPressStartFunc.Push(id);
                onLongPressStartFunc.Push(gesture.position.x);
                onLongPressStartFunc.Push(gesture.position.y);
                onLongPressStartFunc.PCall();
                onLongPressStartFunc.EndPCall();

            }
        }

        /// <summary>
        /// Bound to OnLongTapEnd; same filters and arguments, sent to onLongPressEnd.
        /// </summary>
        private void onLongPressEnd(Gesture gesture)
        {
            if (gesture == null)
            {
                return;
            }

            if (Map2DManager.Inst.IsShow)
            {
                return;
            }

            string id = string.Empty;
            if (gesture.pickedObject != null)
            {
                GameObject go = gesture.pickedObject;
                ControllerExt ext = go.GetComponent<ControllerExt>();
                if (ext != null)
                {
                    object param = ext.getParam(CHARACTER_ID);
                    if (param != null)
                    {
                        id = (string)param;
                    }
                }
            }

            if (null != onLongPressEndFunc)
            {
                onLongPressEndFunc.BeginPCall();
                onLongPressEndFunc.Push(_table);
                onLongPressEndFunc.Push(id);
                onLongPressEndFunc.Push(gesture.position.x);
                onLongPressEndFunc.Push(gesture.position.y);
                onLongPressEndFunc.PCall();
                onLongPressEndFunc.EndPCall();

            }
        }

        /// <summary>
        /// Sends the angle and the stick's deflection size. The size is axis.magnitude: axis (0.6,
        /// 0.8) gives 1.0, and (0.3, 0.4) gives 0.5.
        /// </summary>
        private void OnStickMove(float degree, Vector2 axis)
        {
            if (null != onStickMoveFunc)
            {
                onStickMoveFunc.BeginPCall();
                onStickMoveFunc.Push(_table);
                onStickMoveFunc.Push(degree);
                onStickMoveFunc.Push(axis.magnitude);
                onStickMoveFunc.PCall();
                onStickMoveFunc.EndPCall();
            }
        }

        /// <summary>
        /// Called only from onStickMoveEnd, and only while stickActive was true.
        /// </summary>
        private void OnStickStop()
        {
            if (null != onStickStopFunc)
            {
                onStickStopFunc.BeginPCall();
                onStickStopFunc.Push(_table);
                onStickStopFunc.PCall();
                onStickStopFunc.EndPCall();
            }
        }


        /// <summary>
        /// Takes the coordinates from Input.mousePosition instead of the gesture, and sends x and y
        /// as two numbers.
        /// </summary>
        private void OnTouchDownUI(Gesture gesture)
        {
            if(null != onTouchDownUI)
            {
                onTouchDownUI.BeginPCall();
                onTouchDownUI.Push(_table);
                onTouchDownUI.Push(Input.mousePosition.x);
                onTouchDownUI.Push(Input.mousePosition.y);
                onTouchDownUI.PCall();
                onTouchDownUI.EndPCall();
            }
        }

        /// <summary>
        /// Same as OnTouchDownUI, but for the UI touch-up event.
        /// </summary>
        private void OnTouchUpUI(Gesture gesture)
        {
            if(null != onTouchUpUI)
            {
                onTouchUpUI.BeginPCall();
                onTouchUpUI.Push(_table);
                onTouchUpUI.Push(Input.mousePosition.x);
                onTouchUpUI.Push(Input.mousePosition.y);
                onTouchUpUI.PCall();
                onTouchUpUI.EndPCall();
            }
        }

        /// <summary>
        /// The pick mask sets layer 8 plus six LayerDef layers. For example, layer 8 contributes
        /// bit value 256. Initialize runs before any subscription, and before the mask is assigned
        /// to PickableLayers.
        /// </summary>
        private void initInput()
        {
            LayerMask layerMask = 0;
            layerMask |= (1 << 8);
            layerMask |= (1 << LayerDef.ProJector);
            layerMask |= (1 << LayerDef.Walk_Surface);
            layerMask |= (1 << LayerDef.Effect);
            layerMask |= (1 << LayerDef.Collider);
            layerMask |= (1 << LayerDef.Main_Player);
            layerMask |= (1 << LayerDef.Player);

            InputManager.Inst.Initialize();

            // OnClick is subscribed before NotifySomeInput, so for one tap onClick runs in Lua
            // before onReceiveSomeInput.
            InputManager.Inst.OnSimpleTap += OnClick;
            InputManager.Inst.OnSimpleTap += NotifySomeInput;
            InputManager.Inst.OnDoubleTap += OnDoubleClick;
            InputManager.Inst.OnLongTap += onLongPress;
            InputManager.Inst.OnLongTapStart += onLongPressStart;
            InputManager.Inst.OnLongTapEnd += onLongPressEnd;
            InputManager.Inst.PickableLayers = layerMask;

            InputManager.Inst.OnPinchIn += onPinchIn;
            InputManager.Inst.OnPinchOut += onPinchOut;
            InputManager.Inst.OnPinchEnd += onPinchEnd;

            InputManager.Inst.OnDragStart += onDragStart;
            InputManager.Inst.OnDragStart += NotifySomeInput;
            InputManager.Inst.OnDragEnd += onDragEnd;
            InputManager.Inst.OnDrag += onDrag;

            InputManager.Inst.OnSwipe += OnSwipe;

            InputManager.Inst.OnTouchUp += OnTouchUp;
            InputManager.Inst.OnTouchDown += OnTouchDown;

            // UI touch-up has two handlers: onUIElementTouchUp fades the joystick image, and
            // OnTouchUpUI informs Lua.
            InputManager.Inst.OnUIElementTouchDownBegin += NotifySomeInput;
            InputManager.Inst.OnOverUIElement += onOverUIElement;
            InputManager.Inst.OnUIElementTouchUp += onUIElementTouchUp;
            InputManager.Inst.OnUIElementTouchDown += OnTouchDownUI;
            InputManager.Inst.OnUIElementTouchUp += OnTouchUpUI;
            // OnTouchStart sets _isOverUI, which the swipe, touch-up and touch-down handlers read
            // later in the same gesture.
            InputManager.Inst.OnTouchStart += OnTouchStart;

            // OnStick
            InputManager.Inst.OnStickMove += onStickMove;
            InputManager.Inst.OnStickMoveEnd += onStickMoveEnd;
            InputManager.Inst.OnStickMoveStart += onStickMoveStart;

            // When the main camera is replaced, the new camera becomes the picking camera, so taps
            // keep picking objects.
            MURoot.MUCamera.OnMainCameraReseted += ResetMainCamera;
        }

        /// <summary>
        /// When the finger is over the joystick image, the image is set to full opacity at once
        /// (duration 0).
        /// </summary>
        private void onOverUIElement(Gesture gesture)
        {
            if(gesture.pickedUIElement == InputManager.Inst.JoystickImage.gameObject)
            {
                InputManager.Inst.JoystickImage.CrossFadeAlpha(1f, 0f, true);
            }
        }

        /// <summary>
        /// When a touch ends on the joystick image, the image fades to 40% opacity over 0.5
        /// seconds. The third argument makes the fade ignore time scale.
        /// </summary>
        private void onUIElementTouchUp(Gesture gesture)
        {
            if (gesture.pickedUIElement == InputManager.Inst.JoystickImage.gameObject)
            {
                InputManager.Inst.JoystickImage.CrossFadeAlpha(0.4f, 0.5f, true);
            }
        }

        /// <summary>
        /// The flag is captured once at touch start, so the whole gesture keeps that value even if
        /// the finger later moves onto or off UI.
        /// </summary>
        private void OnTouchStart(Gesture gesture)
        {
            _isOverUI = IsOverUI(gesture);
        }

        private void OnSwipe(Gesture gesture)
        {
            OnLuaSwipe(_isOverUI, gesture.deltaPosition);
            if(_isOverUI)
            {
                return;
            }
            MURoot.MUCamera.Swipe(gesture.deltaPosition);
        }

        /// <summary>
        /// True when either EasyTouch reports the finger over a UI element or the gesture is
        /// flagged isOverGui.
        /// </summary>
        private bool IsOverUI(Gesture gesture)
        {
            return (EasyTouch.IsFingerOverUIElement(gesture.fingerIndex) || gesture.isOverGui);
        }

        private void onPinchEnd(Gesture gesture)
        {
            OnLuaPinchEnd();
        }

        /// <summary>
        /// Lua and the AR.OnPinchIn listeners get every pinch. The camera zooms only when neither
        /// finger index 0 nor 1 is over UI; these fixed indices are checked, not the gesture's own
        /// fingers.
        /// </summary>
        private void onPinchIn(Gesture gesture)
        {
            OnLuaPinchInOut(true, gesture.deltaPinch);
            AR.OnPinchIn.SafeInvoke(gesture.deltaPinch);
            // 双指均不在uipanel上时执行缩放
            if (!EasyTouch.IsFingerOverUIElement(0) && !EasyTouch.IsFingerOverUIElement(1))
            {
                MURoot.MUCamera.PinchIn(gesture.deltaPinch);
            }
        }

        /// <summary>
        /// Mirrors onPinchIn for outward pinches, with the same UI check on finger indices 0 and 1
        /// before the camera call.
        /// </summary>
        private void onPinchOut(Gesture gesture)
        {
            OnLuaPinchInOut(false, gesture.deltaPinch);
            AR.OnPinchOut.SafeInvoke(gesture.deltaPinch);
            // 双指均不在uipanel上时执行缩放
            if (!EasyTouch.IsFingerOverUIElement(0)&&!EasyTouch.IsFingerOverUIElement(1))
            {
                MURoot.MUCamera.PinchOut(gesture.deltaPinch);
            }
        }

        private void onDrag(Gesture gesture)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                return;
            }
        }

        private void onDragStart(Gesture gesture)
        {
           
        }

        private void onDragEnd(Gesture gesture)
        {
        }

        /// <summary>
        /// The 2D map check comes first. Lua receives the start and end positions as Vector2
        /// values, plus the over-UI flag captured at touch start.
        /// </summary>
        private void OnTouchUp(Gesture gesture)
        {
            if (Map2DManager.Inst.IsShow)
            {
                return;
            }

            if(null != onTouchUpFunc)
            {
                onTouchUpFunc.BeginPCall();
                onTouchUpFunc.Push(_table);
                onTouchUpFunc.Push(gesture.startPosition);
                onTouchUpFunc.Push(gesture.position);
                onTouchUpFunc.Push(_isOverUI);
                onTouchUpFunc.PCall();
                onTouchUpFunc.EndPCall();
            }
        }

        /// <summary>
        /// The map check runs before the null check. touchCount &gt; 1 drops multi-finger touches,
        /// so pinches do not raise onTouchDown.
        /// </summary>
        private void OnTouchDown(Gesture gesture)
        {
            if (Map2DManager.Inst.IsShow)
            {
                return;
            }

            if (gesture == null || gesture.touchCount > 1)
            {
                return;
            }
            OnLuaTouchDown(_isOverUI, gesture);
        }


        /// <summary>
        /// Removes the listed subscriptions from InputManager before destroying it.
        /// </summary>
        public void Dispose()
        {
            InputManager.Inst.OnSimpleTap -= OnClick;
            InputManager.Inst.OnSimpleTap -= NotifySomeInput;
            InputManager.Inst.OnDoubleTap -= OnDoubleClick;
            InputManager.Inst.OnLongTap -= onLongPress;
            InputManager.Inst.OnLongTapStart -= onLongPressStart;
            InputManager.Inst.OnLongTapEnd -= onLongPressEnd;
            InputManager.Inst.OnPinchIn -= onPinchIn;
            InputManager.Inst.OnPinchOut -= onPinchOut;
            InputManager.Inst.OnPinchEnd -= onPinchEnd;
            InputManager.Inst.OnDragStart -= onDragStart;
            InputManager.Inst.OnDragStart -= NotifySomeInput;
            InputManager.Inst.OnDragEnd -= onDragEnd;
            InputManager.Inst.OnDrag -= onDrag;
            InputManager.Inst.OnTouchUp -= OnTouchUp;

            InputManager.Inst.OnTouchDown -= OnTouchDown;
            InputManager.Inst.OnStickMove -= onStickMove;
            InputManager.Inst.OnStickMoveEnd -= onStickMoveEnd;

            InputManager.Inst.OnUIElementTouchDown -= OnTouchDownUI;
            InputManager.Inst.OnUIElementTouchUp -= OnTouchUpUI;
            InputManager.Inst.OnUIElementTouchUp -= onUIElementTouchUp;

            InputManager.Inst.Destroy();
        }

        public void SetMainJoyStickVisible(bool visible)
        {
            InputManager.Inst.SetMainJoyStickVisible(visible);
        }

        public void SetJoyStickVisible(bool visible)
        {
            InputManager.Inst.SetJoyStickVisible(visible);
        }

        /// <summary>
        /// Does nothing when EasyTouch has no instance; otherwise it sets allowUIDetection.
        /// </summary>
        public void SetEnableUIDetection(bool enable)
        {
            if(null != EasyTouch.instance)
            {
                EasyTouch.instance.allowUIDetection = enable;
            }
        }

        /// <summary>
        /// Does nothing when EasyTouch has no instance; otherwise it sets enableUIMode.
        /// </summary>
        public void SetUICompatibily(bool value)
        {
            if (null != EasyTouch.instance)
            {
                EasyTouch.instance.enableUIMode = value;
            }
        }
        public void SetMainJoyStickEnable(bool enabled)
        {
            InputManager.Inst.SetMainJoyStickEnable(enabled);
        }

        public void HideInitLoading()
        {
            LoadingScreen.HideLoading();
        }

        /// <summary>
        /// Runs through MUCamera.OnMainCameraReseted with the new camera.
        /// </summary>
        private void ResetMainCamera(Camera cam)
        {
            InputManager.Inst.SetPickCamera(cam);
        }

        /// <summary>
        /// Stores the active flag and angle before calling Lua, so GetStickDirection already
        /// matches the angle Lua receives. The value argument is not forwarded.
        /// </summary>
        private void onStickMove(float degree, Vector2 axis, Vector2 value)
        {
            stickActive = true;
            stickDegree = degree;
            Instance().OnStickMove(degree, axis);
        }

        /// <summary>
        /// The guard gives one onStickStop per stick movement, even if several end events arrive.
        /// </summary>
        private void onStickMoveEnd()
        {
            if (!stickActive)
            {
                return;
            }

            stickActive = false;
            Instance().OnStickStop();
        }

        private void onStickMoveStart()
        {

        }

        /// <summary>
        /// Rotates the camera's forward vector by stickDegree around world Y. With forward (0, 0,
        /// 1) and 90 degrees, the result is (1, 0, 0). The camera's pitch stays in the result,
        /// because only yaw is added. Returns Vector3.zero while the stick is idle.
        /// </summary>
        private Vector3 GetStickDirection()
        {
            if (stickActive)
            {
                var rot = Quaternion.Euler(0, stickDegree, 0);
                return (rot * MURoot.MUCamera.Camera.transform.forward).normalized;
            }
            else
            {
                return Vector3.zero;
            }
        }

        /// <summary>
        /// Only button index 1 swipes the camera; any other button index is ignored.
        /// </summary>
        public void OnMouseDrag(int button, Vector2 delta)
        {
            if (1 == button)
            {
                MURoot.MUCamera.Swipe(delta);
            }
        }

        /// <summary>
        /// Sends the key code to Lua as an int.
        /// </summary>
        public void OnKeyPress (int code)
        {
            if (null != onKeyPress)
            {
                onKeyPress.BeginPCall();
                onKeyPress.Push(_table);
                onKeyPress.Push(code);
                onKeyPress.PCall();
                onKeyPress.EndPCall();
            }
        }


        /// <summary>
        /// Sends the released key's code to Lua as an int.
        /// </summary>
        public void OnKeyUp(int code)
        {
            if (null != onKeyUp)
            {
                onKeyUp.BeginPCall();
                onKeyUp.Push(_table);
                onKeyUp.Push(code);
                onKeyUp.PCall();
                onKeyUp.EndPCall();
            }
        }

        /// <summary>
        /// isPause is passed to Lua unchanged.
        /// </summary>
        public void OnApplicationPause (bool isPause)
        {
            //可以将从前台退出或再次进入抛出到lua层
            if (null != onApplicationPause)
            {
                onApplicationPause.BeginPCall();
                onApplicationPause.Push(_table);
                onApplicationPause.Push(isPause);
                onApplicationPause.PCall();
                onApplicationPause.EndPCall();
            }
        }

        //处理常按
        public void OnKeyDown(int code)
        {
            // Sends the key code to Lua as an int; the callback is cached under "onKeyDown".
            if (null != onKeyDown)
            {
                onKeyDown.BeginPCall();
                onKeyDown.Push(_table);
                onKeyDown.Push(code);
                onKeyDown.PCall();
                onKeyDown.EndPCall();
            }
        }

        /// <summary>
        /// sceneSn is passed to Lua unchanged.
        /// </summary>
        public void OnTempSwitchScene(int sceneSn)
        {
            if(null != onTempSwitchScene)
            {
                onTempSwitchScene.BeginPCall();
                onTempSwitchScene.Push(_table);
                onTempSwitchScene.Push(sceneSn);
                onTempSwitchScene.PCall();
                onTempSwitchScene.EndPCall();
            }
        }

        /// <summary>
        /// gmstr is passed to Lua as a string, unchanged.
        /// </summary>
        public void OnTempSendGMCmd(string gmstr)
        {
            if(null != onTempSendGMCmd)
            {
                onTempSendGMCmd.BeginPCall();
                onTempSendGMCmd.Push(_table);
                onTempSendGMCmd.Push(gmstr);
                onTempSendGMCmd.PCall();
                onTempSendGMCmd.EndPCall();
            }
        }

        /// <summary>
        /// Calls Lua with only the table as argument.
        /// </summary>
        public void OnAutoQuality()
        {
            if(null != onAutoQuality)
            {
                onAutoQuality.BeginPCall();
                onAutoQuality.Push(_table);
                onAutoQuality.PCall();
                onAutoQuality.EndPCall();
            }
        }

        public void JoyStickDragUp()
        {
            InputManager.Inst.JoyStickDragUp();
        }

        public void JoyStickDrag(Vector2 startPos, Vector2 endPos, float radius)
        {
            InputManager.Inst.JoyStickDrag(startPos, endPos, radius);
        }

        /// <summary>
        /// 设置摇杆偏移量
        /// </summary>
        public void SetJoyStickAnchorOffet(Vector2 offset)
        {
            InputManager.Inst.SetJoyStickAnchorOffet(offset);
        }

        /// <summary>
        /// Looks up the object at a screen position through InputManager, using the same
        /// CHARACTER_ID key as the tap handlers.
        /// </summary>
        public string GetGameObjectID(Vector2 position)
        {
            return InputManager.Inst.GetGameObjectID(position, CHARACTER_ID);
        }
    }
}
