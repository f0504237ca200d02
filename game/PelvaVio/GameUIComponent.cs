/*
 * Wraps one UI GameObject in a plain C# object that C# and Lua scripts use to read and set layout
 * values, toggle visibility, play tweens and attach input callbacks. Init binds the GameObject and
 * runs the virtual OnInit, which caches the RectTransform and hooks a press-scale tween when one
 * exists. The Make, LMake and CloneUI factories create components and call Init. When given a
 * parent, or when called on a parent, they add the new component to that parent's child list, so
 * Dispose cascades down the tree. Static lazy lookups find the shared UI root, UI camera and event
 * system by object name. Subclasses extend behaviour through virtual hooks such as OnShow, OnHide,
 * SetPropertyImpl and GetPropertyImpl.
 */
using UnityEngine;
using System.Collections.Generic;
using PelvaVio;
using System;
using LuaInterface;
using CALTATRA;

namespace PelvaVio
{
    /// <summary>
    /// ui组件(用于面板下的ui对象)
    /// 类似nguiwidget 方便设置属性 动态设置UI的动作
    /// 如果需要生成脚本生成该节点的话，就必须要在prefab中节点打上该组件 目前用了菜单节点的支持 其他节点需要的话 加一个该类型就可以
    /// </summary>
    public class GameUIComponent : IComponentMaker, MUEngine.IGameUIComponent
    {
        /// <summary>
        /// Scene object names that the static UICamera, CurrentEvent and UIRoot getters pass to
        /// GameObject.Find; renaming those objects in the scene makes the lookups fail.
        /// </summary>
        public const string UI_CAMERA_NAME = "UICamera";
        public const string UI_EVENTSYSTEM_NAME = "EventSystem";
        public const string UI_ROOT_NAME = "UI Root";

        /// <summary>
        /// Static caches shared by all instances; each is filled on first access by the matching
        /// property below and looked up again only when Unity reports the cached object as
        /// destroyed (compares equal to null).
        /// </summary>
        private static Transform uiRoot;
        private static Camera uiCamera;
        private static UnityEngine.EventSystems.EventSystem uiEvent;

        /// <summary>
        /// Assigned only by AddLongPressCallBack; Visible = false and ResetEventState call
        /// ResetState on it, so without a long-press registration both do nothing.
        /// </summary>
        private EventTriggerListener eventListener = null;

        /// <summary>
        /// Looked up, never added, on the first AddUIRollMove; stays null when the GameObject has
        /// no roll component.
        /// </summary>
        private Utils.UIRollComponent uiroll = null;

        /// <summary>
        /// Added to the GameObject on the first MoveUI_* call, so the X, Y and XY moves share one
        /// instance afterwards.
        /// </summary>
        private Utils.UIMoveComponent uiMove = null;

        /// <summary>
        /// Nearest Canvas on this object or an ancestor, cached by mCanvas.
        /// </summary>
        private Canvas _canvas = null;
        
        private UnityEngine.UI.CanvasScaler mCanvasScaler = null;

        #region 子类

        /// <summary>
        /// Components created through this object's Make, LMake or CloneUI; created on the first
        /// AddChildComponent and walked by Dispose so disposing a panel disposes its children.
        /// </summary>
        protected List<GameUIComponent> mChildren = null;

        #endregion

        #region 基本属性

        /// <summary>
        /// 缓存的nguiWidget组件,可能为null
        /// </summary>
        private bool mPropertyInited = false;
        /// <summary>
        /// Cached RectTransform, filled by OnInit and by InitProperty through Widget; null only
        /// when neither the object nor any descendant has one, and then X and Y fall back to
        /// localPosition while size, rotation and scale accessors return defaults and ignore
        /// writes.
        /// </summary>
        private RectTransform mWidget = null;

        /// <summary>
        /// UI数据对象 主要用于Model绑定
        /// </summary>
        public object mGridData = null;

        #endregion

        #region 脚本属性

        private LuaTable mLuaData = null;

        /// <summary>
        /// 脚本属性
        /// </summary>
        private object mData = null;

        /// <summary>
        /// 该UI界面显示隐藏改变时调用的回调
        /// </summary>
        public System.Action OnVisibleChange = null;

        /// <summary>
        /// Cached gameObject.transform, used by X and Y only on the path where Widget is null.
        /// </summary>
        private Transform savedTransform = null;
        /// <summary>
        /// One material shared by every instance through the static field, created on the first
        /// GrayMaterial read.
        /// </summary>
        private static Material grayMaterial = null;
        #endregion

        /// <summary>
        /// UITweener list for this object and all descendants, inactive ones included; collected
        /// once, guarded by _isTweenNull, by the PlayTw* and EnableTw* methods, so tweens added to
        /// the hierarchy later are not in it.
        /// </summary>
        private UITweener[] tweens;
        private bool isHiding = false;
        /// <summary>
        /// TweenScale with OnPress style found by OnInit; restarted on pointer down by
        /// onPressEffect and put back to its from scale by OnShow.
        /// </summary>
        private TweenScale pressEffect;

        #region UI动画
        /// <summary>
        /// Wrapper built once by CreateAniPlayer and handed back on later calls.
        /// </summary>
        private UIAniPlayerLuaWrapper mAniPlayer = null;
        #endregion

        #region 注册事件监听

        /// <summary>
        /// Created on the first SetEventListener; ClearEvents, which Dispose also runs, clears the
        /// Lua handlers it holds.
        /// </summary>
        private UILuaEventListener mLuaEventListener = null;
        #endregion

        #region Custom Data
        /// <summary>
        /// Backing store for SetCustomData and GetCustomData, created on first use by
        /// GetCustomDict.
        /// </summary>
        private Dictionary<string, object> mCustomDict = null;
        #endregion

        /// <summary>
        /// Finds the root object by name on first use and marks it DontDestroyOnLoad so the cached
        /// transform survives scene loads; the object has to exist at that moment because its
        /// transform is read straight from the Find result.
        /// </summary>
        public static Transform UIRoot
        {
            get
            {
                if (uiRoot == null)
                {
                    GameObject uiRootObj = GameObject.Find(UI_ROOT_NAME);
                    uiRoot = uiRootObj.transform;
                    UnityEngine.Object.DontDestroyOnLoad(uiRootObj);
                }
                return uiRoot;
            }
        }

        /// <summary>
        /// Unlike UIRoot, this returns null without caching when no object named UICamera exists,
        /// so each later call searches again; SetScreenPos passes the result to
        /// RectTransformUtility, where a null camera is treated as a Screen Space - Overlay canvas.
        /// </summary>
        public static Camera UICamera
        {
            get
            {
                if (uiCamera == null)
                {
                    //主摄像机属于canvas上的摄像机  又是单独的摄像机
                    GameObject uiCameraObj = GameObject.Find(UI_CAMERA_NAME);
                    if (uiCameraObj)
                        uiCamera = uiCameraObj.GetComponent<Camera>();
                    else
                        return null;
                }
                return uiCamera;
            }
        }

        /// <summary>
        /// Finds the EventSystem object by name on first use; the object must exist then, since
        /// GetComponent is called on the Find result directly.
        /// </summary>
        public static UnityEngine.EventSystems.EventSystem CurrentEvent
        {
            get
            {
                if (uiEvent == null)
                {
                    GameObject uiEventObj = GameObject.Find(UI_EVENTSYSTEM_NAME);
                    uiEvent = uiEventObj.GetComponent<UnityEngine.EventSystems.EventSystem>();
                }
                return uiEvent;
            }
        }

        static bool mIsDragThresholdUpdated = false;
        /// <summary>
        /// Writes the threshold to EventSystem.current, not to the cached CurrentEvent; a pointer
        /// must move this many pixels before a press turns into a drag, e.g. 10 means a 10-pixel
        /// move starts a drag.
        /// </summary>
        public static void SetDragThreshold(int val) {
            mIsDragThresholdUpdated = true;
            UnityEngine.EventSystems.EventSystem.current.pixelDragThreshold = val;
        }

        /// <summary>
        /// Searches this object and its ancestors for a Canvas on first access and caches it; when
        /// none is found the search is repeated on every access.
        /// </summary>
        public Canvas mCanvas
        {
            get
            {
                if (null == _canvas)
                {
                    _canvas = gameObject.transform.GetComponentInParent<Canvas>();
                }
                return _canvas;
            }
        }

        /// <summary>
        /// Bound by Init; CreateInstance assigns it directly without Init.
        /// </summary>
        public GameObject gameObject { get; set; }

        /// <summary>
        /// The first access runs InitProperty, so the lookup happens at most once through this path
        /// even when it finds nothing.
        /// </summary>
        public RectTransform Widget
        {
            get
            {
                if (mPropertyInited == false)
                {
                    InitProperty();
                }
                return mWidget;
            }
        }

        /// <summary>
        /// 存储的自定义参数
        /// </summary>
        public object Parameter { get; set; }

        private void InitProperty()
        {
            mPropertyInited = true;
            // Uses this class's own GetComponent, which falls back to descendants, so an object
            // without its own RectTransform gets the first one found among its children.
            mWidget = this.GetComponent<RectTransform>();
        }

        /// <summary>
        /// Duplicates are not filtered; a child added twice is disposed twice by Dispose.
        /// </summary>
        public void AddChildComponent(GameUIComponent child)
        {
            if (mChildren == null)
            {
                mChildren = new List<GameUIComponent>();
            }

            mChildren.Add(child);
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            // Returns the empty string instead of null when no GameObject is bound.
            get 
            {
                if (gameObject != null)
                {
                    return gameObject.name;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// 数据绑定 脚本连接使用 
        /// </summary>
        public LuaTable LuaData
        {
            get { return mLuaData; }
            set { mLuaData = value; }
        }

        /// <summary>
        /// 数据绑定 通过脚本使用
        /// </summary>
        public object Data
        {
            get { return mData; }
            set { mData = value; }
        }

        /// <summary>
        /// 灰色材质
        /// </summary>
        protected Material GrayMaterial
        {
            // Unity's bool conversion also treats a destroyed material as missing, so it is
            // rebuilt from the shader named UI/Gray on the next read.
            get
            {
                if (!grayMaterial)
                {
                    Shader shader = Shader.Find("UI/Gray");
                    grayMaterial = new Material(shader);
                }

                return grayMaterial;
            }
        }

        /// <summary>
        /// UI的x坐标
        /// </summary>
        public float X
        {
            // With a RectTransform, X is anchoredPosition.x, the offset of the pivot from the
            // anchor reference point; without one it is transform.localPosition.x.
            get
            {
                if (Widget)
                {
                    return Widget.anchoredPosition.x;
                }
                else
                {
                    if (!savedTransform)
                    {
                        savedTransform = gameObject.transform;
                    }
                    Vector3 position = savedTransform.localPosition;
                    return position.x;
                }
            }
            set
            {
                if (Widget)
                {
                    // Keeps y and replaces only x; the Vector3 is converted implicitly to Vector2,
                    // dropping its zero z.
                    Vector2 oldPos = Widget.anchoredPosition;
                    Vector2 newPos = new Vector3(value, oldPos.y);
                    Widget.anchoredPosition = newPos;
                }
                else
                {
                    if (!savedTransform)
                    {
                        savedTransform = gameObject.transform;
                    }
                    // Keeps y and z of localPosition so only x moves.
                    Vector3 position = savedTransform.localPosition;
                    Vector3 v = new Vector3(value, position.y, position.z);

                    savedTransform.localPosition = v;
                }
            }
        }

        /// <summary>
        /// UI的y坐标
        /// </summary>
        public float Y
        {
            // Mirror of X on the y axis, with the same choice between anchoredPosition and
            // localPosition.
            get
            {
                if (Widget)
                {
                    return Widget.anchoredPosition.y;
                }
                else
                {
                    if (!savedTransform)
                    {
                        savedTransform = gameObject.transform;
                    }
                    Vector3 position = savedTransform.localPosition;
                    return position.y;
                }
            }
            set
            {
                if (Widget)
                {
                    Vector2 oldPos = Widget.anchoredPosition;
                    // Keeps x and replaces only y.
                    Vector2 newPos = new Vector3(oldPos.x, value);
                    Widget.anchoredPosition = newPos;
                }
                else
                {
                    if (!savedTransform)
                    {
                        savedTransform = gameObject.transform;
                    }
                    Vector3 position = savedTransform.localPosition;
                    Vector3 v = new Vector3(position.x, value, position.z);
                    savedTransform.localPosition = v;
                }
            }
        }

        /// <summary>
        /// The getter reads rect.height, the laid-out size, while the setter writes sizeDelta.y;
        /// they agree only when the top and bottom anchors coincide. E.g. anchors stretched over a
        /// 600-high parent with sizeDelta.y = -100 read 500, and writing 500 stores sizeDelta.y =
        /// 500, giving a rect 1100 high.
        /// </summary>
        public float Height
        {
            get
            {
                if (Widget != null)
                {
                    return Widget.rect.height;
                }

                return 0;
            }
            set
            {
                if (Widget != null)
                {
                    Vector2 sizeDelta = Widget.sizeDelta;
                    Widget.sizeDelta = new Vector2(sizeDelta.x, value);
                }
            }
        }

        /// <summary>
        /// World rotation around z; Unity reports euler angles in 0 to 360, so a rotation set to
        /// -30 reads back as 330.
        /// </summary>
        public float RotaZ
        {
            get
            {
                if (Widget != null)
                {
                    return Widget.transform.eulerAngles.z;
                }
                 
                return 0;
            }
            set
            {
                if (Widget != null)
                {
                    // Rebuilds the euler triple from the current x and y so only z changes.
                    Widget.transform.eulerAngles = new Vector3(Widget.transform.eulerAngles.x,
                        Widget.transform.eulerAngles.y,
                        value);
                }
            }
        }

        /// <summary>
        /// Same as RotaZ but relative to the parent, through localEulerAngles.
        /// </summary>
        public float LocalRotaZ
        {
            get
            {
                if (Widget != null)
                {
                    return Widget.transform.localEulerAngles.z;
                }

                return 0;
            }
            set
            {
                if (Widget != null)
                {
                    Widget.transform.localEulerAngles = new Vector3(Widget.transform.localEulerAngles.x,
                        Widget.transform.localEulerAngles.y,
                        value);
                }
            }
        }

        /// <summary>
        /// World rotation around x; because Unity recomputes euler angles from the stored
        /// quaternion, y and z may read back as different numbers that describe the same
        /// orientation.
        /// </summary>
        public float RotaX
        {
            get
            {
                if (Widget != null)
                {
                    return Widget.transform.eulerAngles.x;
                }

                return 0;
            }
            set
            {
                if (Widget != null)
                {
                    Widget.transform.eulerAngles = new Vector3(value,
                        Widget.transform.eulerAngles.y,
                        Widget.transform.eulerAngles.z);
                }
            }
        }

        /// <summary>
        /// Parent-relative counterpart of RotaX.
        /// </summary>
        public float LocalRotaX
        {
            get
            {
                if (Widget != null)
                {
                    return Widget.transform.localEulerAngles.x;
                }

                return 0;
            }
            set
            {
                if (Widget != null)
                {
                    Widget.transform.localEulerAngles = new Vector3(value,
                        Widget.transform.localEulerAngles.y,
                        Widget.transform.localEulerAngles.z);
                }
            }
        }

        /// <summary>
        /// World rotation around y, built the same way as RotaX and RotaZ.
        /// </summary>
        public float RotaY
        {
            get
            {
                if (Widget != null)
                {
                    return Widget.transform.eulerAngles.y;
                }
                return 0;
            }
            set
            {
                if (Widget != null)
                {
                    Widget.transform.eulerAngles = new Vector3(Widget.transform.eulerAngles.x,
                        value,
                        Widget.transform.eulerAngles.z);
                }
            }
        }

        /// <summary>
        /// Parent-relative counterpart of RotaY.
        /// </summary>
        public float LocalRotaY
        {
            get
            {
                if (Widget != null)
                {
                    return Widget.transform.localEulerAngles.y;
                }
                return 0;
            }
            set
            {
                if (Widget != null)
                {
                    Widget.transform.localEulerAngles = new Vector3(Widget.transform.localEulerAngles.x,
                        value,
                        Widget.transform.localEulerAngles.z);
                }
            }
        }


        /// <summary>
        /// UI的宽度
        /// </summary>
        public float Width
        {
            // Same pairing as Height on the x axis: reads rect.width but writes sizeDelta.x, so
            // with stretched horizontal anchors the value written is an offset, not the final
            // width.
            get
            {
                if (Widget != null)
                {
                    return Widget.rect.width;
                }
                return 0;
            }
            set
            {
                if (Widget != null)
                {
                    Vector2 sizeDelta = Widget.sizeDelta;
                    Widget.sizeDelta = new Vector2(value, sizeDelta.y);
                }
            }
        }

        /// <summary>
        /// The getter reports only localScale.x and so assumes uniform scale; the setter writes the
        /// value to all three axes, e.g. 2 gives (2, 2, 2). With no RectTransform it reads 1 and
        /// writes nothing.
        /// </summary>
        public float Scale
        {
            get
            {
                if (Widget != null)
                {
                    return Widget.localScale.x;
                }

                return 1.0f;
            }
            set
            {
                if (Widget != null)
                {
                    Widget.localScale = value * Vector3.one;
                }
            }
        }

        /// <summary>
        /// Changes only x, keeping y and z; reads 1 when there is no RectTransform.
        /// </summary>
        public float ScaleX
        {
            get
            {
                if (null != Widget)
                {
                    return Widget.localScale.x;
                }

                return 1.0f;
            }
            set
            {
                if (null != Widget)
                {
                    Widget.localScale = new Vector3(value, Widget.localScale.y, Widget.localScale.z);
                }
            }
        }

        /// <summary>
        /// Changes only y, keeping x and z; reads 1 when there is no RectTransform.
        /// </summary>
        public float ScaleY
        {
            get
            {
                if (null != Widget)
                {
                    return Widget.localScale.y;
                }
                return 1.0f;
            }
            set
            {
                if (null != Widget)
                {
                    Widget.localScale = new Vector3(Widget.localScale.x, value, Widget.localScale.z);
                }
            }
        }


        //游戏中  一旦生成 就不可能删除
        public bool FromPool { get; set; }

        /// <summary>
        /// True until the tweens array is first collected.
        /// </summary>
        private bool _isTweenNull = true;
        /// <summary>
        /// True until Init binds a GameObject and again after Dispose, so Visible reads false for a
        /// disposed component even while its GameObject is active.
        /// </summary>
        private bool _isGoNull = true;
        /// <summary>
        /// UI是否可见
        /// </summary>
        public virtual bool Visible
        {
            // Uses activeSelf, the object's own flag, so a child under an inactive parent still
            // reports true.
            get
            {
                if (_isGoNull || gameObject == null)
                {
                    return false;
                }
                return gameObject.activeSelf;
            }
            set
            {
                // OnVisibleChange fires before the change and even when the new value equals the
                // current one; SetVisible then toggles only on a real change.
                if (gameObject == null)
                    return;
                
                if (OnVisibleChange != null)
                {
                    OnVisibleChange();
                }

                SetVisible(value);

                // Hiding calls ResetState on the long-press listener when one was registered.
                if (!value)
                {
                    if (eventListener != null)
                    {
                        eventListener.ResetState();
                    }
                }
            }
        }

        /// <summary>
        /// Converts a screen point in pixels (origin bottom-left) into the Canvas's local space
        /// through the UI camera and writes it as anchoredPosition. The local point is measured
        /// from the Canvas pivot while anchoredPosition is measured from this widget's anchors.
        /// Nothing moves when there is no Canvas or the point cannot be projected.
        /// </summary>
        public void SetScreenPos(float x, float y)
        {
            Vector2 pos;
            if (mCanvas != null && RectTransformUtility.ScreenPointToLocalPointInRectangle((RectTransform)mCanvas.transform, new Vector2(x, y), UICamera, out pos))
            {
                this.Widget.anchoredPosition = pos;
            }
        }

        /// <summary>
        /// Pivot is normalized: (0, 0) is bottom-left, (0.5, 0.5) the centre and (1, 1) top-right;
        /// changing it with anchoredPosition unchanged shifts the rect around the same anchor
        /// point.
        /// </summary>
        public void SetPivot(float x, float y)
        {
            if (this.Widget != null)
            {
                this.Widget.pivot = new Vector2(x, y);
            }
        }

        /// <summary>
        /// Affects only the long-press listener stored by AddLongPressCallBack.
        /// </summary>
        public void ResetEventState()
        {
            if (eventListener != null)
            {
                eventListener.ResetState();
            }
        }

        /// <summary>
        /// 设置挂载位置
        /// </summary>
        /// <param name="worldPos"></param>
        public void SetPositionFromWorld(Vector3 worldPos) {
            // Projects a world point through Camera.main to viewport coordinates (0 to 1), then
            // maps them to an offset from the Canvas centre using the canvas RectTransform's
            // sizeDelta. E.g. a 1920 x 1080 canvas and viewport (0.75, 0.5) give (1440 - 960, 540
            // - 540) = (480, 0). Treating sizeDelta as the canvas size holds for a root Canvas,
            // whose anchors coincide.
            if (mCanvas != null)
            {
                Vector3 tempPos = Camera.main.WorldToViewportPoint(worldPos);

                RectTransform root = mCanvas.GetComponent<RectTransform>();

                this.Widget.anchoredPosition = new Vector2(tempPos.x * root.sizeDelta.x - root.sizeDelta.x * 0.5f , tempPos.y * root.sizeDelta.y - root.sizeDelta.y * 0.5f);
            }
        }

        /// <summary>
        /// Adds the move component on first use; later calls to any MoveUI method reuse the same
        /// instance.
        /// </summary>
        public void MoveUI_X(float fBegin, float fEnd, float fTime, System.Action onMoveEnd) {
            if (uiMove == null)
            {
                uiMove = gameObject.AddComponent<Utils.UIMoveComponent>();
            }

            if (uiMove != null)
            {
                uiMove.MoveX(fBegin, fEnd, fTime, onMoveEnd);
            }
        }

        /// <summary>
        /// Vertical counterpart of MoveUI_X using the shared move component.
        /// </summary>
        public void MoveUI_Y(float fBegin, float fEnd, float fTime, System.Action onMoveEnd) {
            if (uiMove == null)
            {
                uiMove = gameObject.AddComponent<Utils.UIMoveComponent>();
            }

            if (uiMove != null)
            {
                uiMove.MoveY(fBegin, fEnd, fTime, onMoveEnd);
            }
        }

        /// <summary>
        /// Moves both axes at once from the begin point to the end point over fTime, then calls
        /// onMoveEnd through the shared move component.
        /// </summary>
        public void MoveUI_XY(float fBeginX, float fBeginY, float fEndX, float fEndY, float fTime, System.Action onMoveEnd)
        {
            if (uiMove == null)
            {
                uiMove = gameObject.AddComponent<Utils.UIMoveComponent>();
            }

            if (uiMove != null)
            {
                uiMove.MoveXY(new Vector2(fBeginX, fBeginY), new Vector2(fEndX, fEndY), fTime, onMoveEnd);
            }
        }

        /// <summary>
        /// Looks up an existing roll component but never adds one, so the prefab must carry it;
        /// without it the call is ignored and the lookup repeats on each call.
        /// </summary>
        public void AddUIRollMove(string strText, float fTotalTime, float fIntervalTime)
        {
            if (uiroll == null)
            {
                uiroll = gameObject.GetComponent<Utils.UIRollComponent>();
            }

            if (uiroll != null)
            {
                uiroll.AddRoll(strText, fTotalTime, fIntervalTime);
            }
        }

        /// <summary>
        /// Returns the cached wrapper when present; otherwise wraps the GameObject's UIAniPlayer,
        /// returning null and caching nothing when there is none.
        /// </summary>
        public UIAniPlayerLuaWrapper CreateAniPlayer()
        {
            if(mAniPlayer != null)
            {
                return mAniPlayer;
            }
            UIAniPlayer player = gameObject.GetComponent<UIAniPlayer>();
            if(player == null)
            {
                return null;
            }
            mAniPlayer = new UIAniPlayerLuaWrapper(player);
            return mAniPlayer;
        }

        protected virtual void SetCloseBtnID(string str) 
        {
            // Finds the child by id and wraps it as a button registered as a child of this
            // component; its click hides this component through Visible, which also runs
            // OnVisibleChange and OnHide.
            GameButton closeBtn = this.Make<GameButton>(str);
            if (closeBtn != null)
            {
                closeBtn.AddClickCallBack((go) => 
                    {
                        Visible = false;
                    });
            }
        }

        /// <summary>
        /// 设置灰化
        /// </summary>
        /// <param name="gray"></param>
        public virtual void SetGray(bool gray) { 
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="gObj"></param>
        public void Init(GameObject gObj)
        {
            // The flag and gameObject are set before OnInit, so overrides that read Visible or
            // gameObject see the bound object.
            _isGoNull = false;
            gameObject = gObj;

            OnInit();
        }

        /// <summary>
        /// 子类继承来获取对应的组件
        /// </summary>
        protected virtual void OnInit()
        {
            //保存对应的组件
            mWidget = this.GetComponent<RectTransform>();
            // Only a TweenScale whose style is OnPress becomes the press effect; it is disabled so
            // it does not run on its own, and the pointer-down hook restarts it.
            TweenScale tweenScale = gameObject.GetComponent<TweenScale>();
            if(tweenScale != null && tweenScale.style == UITweener.Style.OnPress)
            {
                pressEffect = tweenScale;
                pressEffect.enabled = false;
                // 按下显示特效
                AddPressDownCallBack(onPressEffect);
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public virtual void Dispose()
        {
            // Clears Lua handlers, then disposes each child recursively and empties the list. The
            // GameObject is neither destroyed nor unbound; only Visible starts reading false.
            ClearEvents();

            if (mChildren != null)
            {
                foreach (GameUIComponent child in mChildren)
                {
                    child.Dispose();
                }

                mChildren.Clear();
            }
            _isGoNull = true;
        }

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="param"></param>
        public virtual void OnShow(object param)
        {
            // Puts the press tween back at its start scale, so a widget hidden while that tween
            // ran reappears at its starting scale.
            if (pressEffect != null)
            {
                pressEffect.enabled = false;
                gameObject.transform.localScale = pressEffect.from;
            }
        }

        /// <summary>
        /// 请求关闭
        /// </summary>
        public virtual void OnHide()
        {

        }

        /// <summary>
        /// UI的update
        /// </summary>
        public virtual void OnUpdate()
        {
        }

        public virtual void SetVisible(bool value)
        {
            // Compares with Visible first, so repeated calls with the same value skip SetActive
            // and the OnShow and OnHide hooks; OnShow receives the Parameter property.
            if (Visible != value)
            {
                gameObject.SetActive(value);
                if (value == true)
                {
                    OnShow(Parameter);
                }
                else
                {
                    OnHide();
                }
            }
        }

        /// <summary>
        /// Toggles the GameObject without the state comparison, the OnShow and OnHide hooks,
        /// OnVisibleChange or the listener reset.
        /// </summary>
        public void SetActive(bool value)
        {
            gameObject.SetActive(value);
        }

        // 让FixRectMask2D更新当前渲染mask
        // 每当遮罩有变化时调用
        public void NotifyMaskChange()
        {
            // Only a FixRectMask2D on this object itself is notified; nothing happens when it has
            // none.
            FixRectMask2D mask = gameObject.GetComponent<FixRectMask2D>();
            if(mask != null)
            {
                mask.NotifyMaskChange();
            }
        }

        // 播放正向动画，若指定onFinish，则在播放最长的动画结束时回调onFinish，若不指定则播放所有动画
        public void PlayTweenFowrard(EventDelegate.Callback onFinish = null)
        {
            // Covers only tweens on this GameObject, not its children. With onFinish, the tween
            // with the largest |duration| + delay gets the callback; e.g. (0.3 s, delay 0.2) and
            // (0.4 s, delay 0) score 0.5 and 0.4, so the first carries it. On a tie the earlier
            // component wins because the comparison is strict.
            UITweener[] tweens = gameObject.GetComponents<UITweener>();
            if(onFinish != null)
            {
                UITweener longest = null;
                float longestTime = -1.0f;
                for (int i = 0; i < tweens.Length; i++)
                {
                    UITweener tween = tweens[i];
                    float time = Mathf.Abs(tween.duration) + tween.delay;
                    if(time > longestTime)
                    {
                        longest = tween;
                        longestTime = time;
                    }
                }
                if(longest != null)
                {
                    longest.SetOnFinished(onFinish);
                }
            }
            for (int i = 0; i < tweens.Length; i++)
            {
                // Without onFinish, every tween's finished list is cleared so callbacks from
                // earlier plays do not fire; with onFinish the other tweens keep theirs.
                if(onFinish == null)
                {
                    tweens[i].onFinished.Clear();
                }
                // Rewinding first makes forward play start from the from value each time.
                tweens[i].ResetToBeginning();
                tweens[i].PlayForward();
            }
        }

        // 逆向播放，若指定onFinish，则在播放最长的动画结束时回调onFinish，若不指定则播放所有动画
        public void PlayTweenReverse(EventDelegate.Callback onFinish = null)
        {
            // Same choice of the longest tween as PlayTweenFowrard, but tweens are not rewound, so
            // each reverses from wherever it currently is.
            UITweener[] tweens = gameObject.GetComponents<UITweener>();
            if (onFinish != null)
            {
                UITweener longest = null;
                float longestTime = -1.0f;
                for (int i = 0; i < tweens.Length; i++)
                {
                    UITweener tween = tweens[i];
                    float time = Mathf.Abs(tween.duration) + tween.delay;
                    if (time > longestTime)
                    {
                        longest = tween;
                        longestTime = time;
                    }
                }
                if (longest != null)
                {
                    longest.SetOnFinished(onFinish);
                }
            }

            for (int i = 0; i < tweens.Length; i++)
            {
                if (onFinish == null)
                {
                    tweens[i].onFinished.Clear();
                }

                tweens[i].PlayReverse();
            }
        }

        // 播放tween动画组，forward指定播放正向或者逆向，若指定onFinish，则播放动画结束时回调onFinish，注意onFinish与之前的回调不冲突
        public void PlayTwComponentsForward(bool forward, EventDelegate.Callback onFinish = null)
        {
            // Works on the cached list of this object and its descendants. onFinish goes through
            // AddOnFinished to the last tween in list order, which is not necessarily the longest;
            // with no tweens it is never attached.
            if (_isTweenNull)
            {
                _isTweenNull = false;
                tweens = gameObject.GetComponentsInChildren<UITweener>(true);
            }
            for (int i = 0; i < tweens.Length; i++)
            {
                if(onFinish != null && i == tweens.Length - 1)
                {
                    tweens[i].AddOnFinished(onFinish);
                }

                if (forward == true)
                {
                    tweens[i].ResetToBeginning();
                    tweens[i].PlayForward();

                }
                else
                {
                    tweens[i].PlayReverse();
                }
            }
        }
        
        // 播放index对应的指定tween动画，并在动画结束时回调onFinish
        public void PlayTwComponentForward(bool forward, int index, EventDelegate.Callback onFinish = null )
        {
            // Negative indexes return early and indexes at or past the count do nothing; index
            // follows the order GetComponentsInChildren returned, inactive objects included.
            if(index < 0)
            {
                return;
            }
            if (_isTweenNull)
            {
                _isTweenNull = false;
                tweens = gameObject.GetComponentsInChildren<UITweener>(true);
            }

            if (tweens!=null && tweens.Length > index)
            {
                UITweener tween = tweens[index];
                tween.SetOnFinishedOneShot(onFinish);

                if (forward == true)
                {
                    tween.ResetToBeginning();
                    tween.PlayForward();
                }
                else
                {
                    tween.PlayReverse();
                }
            }            
        }

        // 开启或者关闭所有tweens
        public void EnableTwComponents(bool enable)
        {
            // Enabling rewinds each tween to its start; every tween, enabled or disabled, is then
            // passed to AnimUtil.SetBegineValueByOnShow.
            if (_isTweenNull)
            {
                _isTweenNull = false;
                tweens = gameObject.GetComponentsInChildren<UITweener>(true);
            }
            for (int i = 0; i < tweens.Length; i++)
            {
                tweens[i].enabled = enable;

                if (enable == true)
                {
                    tweens[i].ResetToBeginning();

                }
                AnimUtil.SetBegineValueByOnShow(tweens[i]);
            }
        }

        // 开启或者关闭指定tween
        public void EnableTwComponent(bool enable,int index)
        {
            // Single-tween form of EnableTwComponents, indexed in the same cached order; an index
            // at or past the count does nothing.
            if (_isTweenNull)
            {
                _isTweenNull = false;
                tweens = gameObject.GetComponentsInChildren<UITweener>(true);
            }
            if (tweens != null && tweens.Length > index)
            {
                UITweener tween = tweens[index];
                tween.enabled = enable;
                if (enable == true)
                {
                    tween.ResetToBeginning();
                }
                AnimUtil.SetBegineValueByOnShow(tween);
            }
        }

        // 播放tween动画组（正向），并且在动画结束的时候调用onFinish，并且关闭当前ui
        public void PlayTweenAndHide(EventDelegate.Callback onFinish = null)
        {
            // The wrapper runs the caller's callback first and then hides through Visible, which
            // fires OnVisibleChange and OnHide. It is attached to the tween on this object with
            // the greatest duration plus delay. If the object has no tweens nothing is attached,
            // so it is never hidden.
            EventDelegate.Callback func = () =>
            {
                if (onFinish != null)
                {
                    onFinish();
                }
                Visible = false;
            };

            PlayTweenFowrard(func);
        }

        // 播放alpha动画，参数分别表示开始透明度，结束透明度，动画持续时间和动画结束时回调
        public void PlayTweenAlpha(float fFrom, float fTo, float fDuration, EventDelegate.Callback onFinish = null)
        {
            // Overwrites from, to and duration before playing forward without rewinding; without a
            // TweenAlpha component nothing happens and onFinish is never called.
            TweenAlpha tweenAlpha = gameObject.GetComponent<TweenAlpha>();
            if (tweenAlpha != null)
            {
                tweenAlpha.from = fFrom;
                tweenAlpha.to = fTo;
                tweenAlpha.duration = fDuration;
                tweenAlpha.PlayForward();
                tweenAlpha.AddOnFinished(onFinish);
            }
        }

        /// <summary>
        /// Timer id of the pending fade-out, or -1 when none is scheduled.
        /// </summary>
        private int nPlayTweenAlphaRemainID = -1;
        // 先播放完alpha过去，保持透明状态remainTime，再开始播放alpha回来的功能，不能用于动画未处于初始状态的情况
        public void PlayTweenAlphaRemain(float fShowTweenTime, float fRemainTime, float fHideTweenTime)
        {
            // Fades 0 to 1 over fShowTweenTime, then a timer at fShowTweenTime + fRemainTime fades
            // 1 to 0 over fHideTweenTime; e.g. 0.5, 2 and 0.5 start the fade-out 2.5 s after the
            // call. A pending fade-out from an earlier call is removed first so quick repeats
            // leave one timer.
            PlayTweenAlpha(0, 1, fShowTweenTime,null);
            if (nPlayTweenAlphaRemainID > 0)
            {
                TimerMod.RemoveTimeactionByID(nPlayTweenAlphaRemainID);
            }
            nPlayTweenAlphaRemainID = TimerMod.SetTimeout(() =>
            {
                // Reset before fading so a later call does not try to remove this already-fired
                // timer.
                nPlayTweenAlphaRemainID = -1;
                PlayTweenAlpha(1, 0, fHideTweenTime, null);
            }, fShowTweenTime + fRemainTime, false, false);
        }

        /// <summary>
        /// 用于脚本设置简单的k,v类型 lua可能比较常用 
        /// </summary>
        public void SetCustomData(string key, object val)
        {
            // Overwrites any value already stored under the key; a null key throws, as Dictionary
            // does.
            Dictionary<string, object> dict = GetCustomDict();
            dict[key] = val;
        }

        /// <summary>
        /// 用于脚本设置简单的k,v类型 lua可能比较常用
        /// </summary>
        public object GetCustomData(string key)
        {
            // Returns null both for a missing key and for a key stored with null, so callers
            // cannot tell the two apart.
            Dictionary<string, object> dict = GetCustomDict();
            if (dict.ContainsKey(key))
                return dict[key];
            return null;
        }

        private Dictionary<string, object> GetCustomDict()
        {
            if (mCustomDict == null)
            {
                mCustomDict = new Dictionary<string, object>();
            }
            return mCustomDict;
        }

        /**
         * 设置事物属性
         * */
        public void SetProperty(int key, object val)
        {
            // The script's integer is cast to UIProperty without a range check; a key no
            // SetPropertyImpl branch handles raises a LuaException naming it, e.g. Name, which the
            // base getter supports but the base setter does not. An undefined number appears as
            // digits in the message.
            UIProperty uiKey = (UIProperty)key;
            bool bReturned = SetPropertyImpl(uiKey, val);
            if (!bReturned)
            {
                throw new LuaException("Property " + uiKey.ToString() + " Not Exist!");
            }
        }

        public object GetProperty(int key)
        {
            // Same contract as SetProperty for reading: an unhandled key throws instead of
            // returning null.
            UIProperty uiKey = (UIProperty)key;
            object property = null;
            bool bReturned = GetPropertyImpl(uiKey, ref property);

            if (!bReturned)
            {
                throw new LuaException("Property " + uiKey.ToString() + " Not Exist!");
            }
            return property;

        }

        public object GetPropertyByParam(int key, object param)
        {
            // The base GetPropertyByParamImpl handles no key, so this throws unless a subclass
            // overrides it.
            UIProperty uiKey = (UIProperty)key;
            object property = null;
            bool bReturned = GetPropertyByParamImpl(uiKey, param, ref property);

            if (!bReturned)
            {
                throw new LuaException("Property " + uiKey.ToString() + " Not Exist!");
            }
            return property;
        }

        protected virtual bool GetPropertyByParamImpl(UIProperty key, object param, ref object ret)
        {
            ret = null;
            return false;
        }

        /// <summary>
        /// Returns false rather than throwing so overrides can handle their own keys and fall back
        /// here. Numeric values pass through ToString and float.Parse, so boxed doubles, ints or
        /// numeric strings all work, but Parse follows the current culture's decimal separator.
        /// Visible, Position and LocalPosition need an exact bool or Vector3 box, else the cast
        /// throws.
        /// </summary>
        protected virtual bool SetPropertyImpl(UIProperty key, object val)
        {
            bool bReturned = true;

            if (key == UIProperty.X)
            {
                // E.g. a boxed double 12.5 becomes the text 12.5 and parses back to 12.5f.
                X = float.Parse(val.ToString());
            }
            else if (key == UIProperty.Y)
            {
                Y = float.Parse(val.ToString());
            }
            else if (key == UIProperty.Visible)
            {
                Visible = (bool)val;
            }
            else if (key == UIProperty.Width)
            {
                Width = float.Parse(val.ToString());
            }
            else if (key == UIProperty.Height)
            {
                Height = float.Parse(val.ToString());
            }
            else if (key == UIProperty.Scale)
            {
                Scale = float.Parse(val.ToString());
            }
            else if (key == UIProperty.Position)
            {
                // Sets the world position on the transform directly, bypassing anchoredPosition.
                gameObject.transform.position = (Vector3)val;
            }
            else if (key == UIProperty.LocalPosition)
            {
                gameObject.transform.localPosition = (Vector3)val;
            }
            else
            {
                bReturned = false;
            }
            return bReturned;
        }

        /// <summary>
        /// Results come back boxed: floats for X, Y, Width, Height and Scale, bool for Visible,
        /// string for Name, Vector3 for the positions and the Transform itself. Name and Transform
        /// have no setter branch, so they are read-only through SetProperty.
        /// </summary>
        protected virtual bool GetPropertyImpl(UIProperty key, ref object ret)
        {
            bool bReturned = true;

            if (key == UIProperty.X)
            {
                ret = X;
            }
            else if (key == UIProperty.Y)
            {
                ret = Y;
            }
            else if (key == UIProperty.Visible)
            {
                ret = Visible;
            }
            else if (key == UIProperty.Name)
            {
                ret = Name;
            }
            else if (key == UIProperty.Width)
            {
                ret = Width;
            }
            else if (key == UIProperty.Height)
            {
                ret = Height;
            }
            else if (key == UIProperty.Scale)
            {
                ret = Scale;
            }
            else if (key == UIProperty.Position)
            {
                ret = gameObject.transform.position;
            }
            else if (key == UIProperty.LocalPosition)
            {
                ret = gameObject.transform.localPosition;
            }
            else if (key == UIProperty.Transform)
            {
                ret = gameObject.transform;
            }
            else
            {
                bReturned = false;
            }
            return bReturned;
        }

        public void SetEventListener(int event_id, LuaInterface.LuaFunction func)
        {
            // Creates the Lua listener on first use with this component as its owner, then hands
            // it the event id and Lua function.
            if (mLuaEventListener == null)
            {
                mLuaEventListener = new UILuaEventListener(this);
            }
            mLuaEventListener.SetEventListener(event_id, func);
        }

        /// <summary>
        /// 清除注册事件
        /// </summary>
        public void ClearEvents()
        {
            // Clears only handlers added through SetEventListener; delegates added by the
            // Add*CallBack methods stay on their listener components.
            if (mLuaEventListener != null)
            {
                mLuaEventListener.ClearLuaEvents();
            }
        }

        /// <summary>
        /// Builds a colon-joined path of names from this object upward, stopping before an object
        /// named Camera or the UI root; e.g. UI Root &gt; Panel &gt; Btn gives Panel:Btn, since
        /// each ancestor is prepended along with a separator.
        /// </summary>
        private string createid() {
            System.Text.StringBuilder id = new System.Text.StringBuilder();
            Transform t = gameObject.transform;
            while (t != null && t.name != "Camera" && t.name != UI_ROOT_NAME)
            {
                if (id.Length != 0)
                {
                    id.Insert(0, ":");
                    id.Insert(0, t.name);
                }
                else
                {
                    id.Append(t.name);
                }
                t = t.parent;
            }
            return id.ToString();
        }

        // 事件触发部分
        private void onPressEffect(GameObject obj)
        {
            // Runs on pointer down, as hooked by OnInit. A disabled button or an unchecked check
            // box gets no effect, decided by the runtime subclass; otherwise the press tween
            // restarts from its beginning and a 2D press sound plays on Main.Instance's
            // GameObject.
            if (pressEffect == null)
            {
                return;
            }
            bool enable = true;
            if (this is GameButton)
            {
                enable = (this as GameButton).Enable;
            }
            if (this is GameCheckBox)
            {
                enable = (this as GameCheckBox).Checked;
            }
            if (!enable)
            {
                return;
            }
            pressEffect.ResetToBeginning();
            pressEffect.PlayForward();
            MUEngine.MURoot.MUAudioMgr.AddSound("Press-button.wav", Main.Instance.gameObject, false, true, MUEngine.AudioType.Audio_2D_Effect, false, false, null);
        }
        /// <summary>
        /// 禁止长按触发事件onClick
        /// </summary>
        public void ForbidLongPressOnClick()
        {
            // Forwards to the press listener, the same component type that holds long-press
            // handlers.
            EventTriggerPressListener listener = EventTriggerPressListener.Get(gameObject);
            listener.ForbidOnClick();
        }
        /// <summary>
        /// 添加按钮点击事件
        /// </summary>
        /// <param name="func"></param>
        public virtual void AddClickCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Removing before adding keeps a delegate registered once, so repeated calls with the
            // same method do not multiply clicks. A lambda that captures variables is a new
            // delegate each call and is not matched. parameter on the shared listener ends up
            // holding the last component that registered through it.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.parameter = this;
            listener.onClick -= func;
            listener.onClick += func;
        }

        /// <summary>
        /// 移除按钮点击事件
        /// </summary>
        /// <param name="func"></param>
        public virtual void RemoveClickCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Needs a delegate equal to the one added, meaning the same method on the same target.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onClick -= func;
        }

        public virtual void ClearClickCallBack()
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            // Drops every click handler on the listener, including those from
            // AddValueChangedCallBack, which share onClick.
            listener.onClick = null;
        }

        /// <summary>
        /// 压力值
        /// </summary>
        public virtual void AddPressurePressCallBack(System.Action<GameObject, float, bool> func)
        {
            // Same remove-then-add rule as click registration; handlers receive the GameObject, a
            // float pressure value and a bool.
            EventTriggerPressurePressListener listener = EventTriggerPressurePressListener.Get(gameObject);
            listener.parameter = this;
            listener.onPressurePress -= func;
            listener.onPressurePress += func;
        }

        /// <summary>
        /// 添加长按事件
        /// </summary>
        /// <param name="func"></param>
        public virtual void AddLongPressCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Stores the press listener in eventListener so Visible = false and ResetEventState
            // can reset it; no other registration sets that field.
            eventListener = EventTriggerPressListener.Get(gameObject);
            eventListener.parameter = this;
            eventListener.onLongPress -= func;
            eventListener.onLongPress += func;
        }

        /// <summary>
        /// 移除长按事件
        /// </summary>
        /// <param name="func"></param>
        public virtual void RemoveLongPressCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Removes from the same press listener that AddLongPressCallBack registers on.
            EventTriggerPressListener listener = EventTriggerPressListener.Get(gameObject); ;
            listener.onLongPress -= func;
        }

		public virtual void AddDragClickCallBack(EventTriggerDargClickListener.VoidDelegate func)
		{
			// Registers on the drag-click listener's own onClick, separate from the plain click
			// listener, with the same remove-then-add dedupe.
			EventTriggerDargClickListener listener = EventTriggerDargClickListener.Get(gameObject);
			listener.parameter = this;
			listener.onClick -= func;
			listener.onClick += func;
		}

        /// <summary>
        /// 添加按钮点击事件 获取屏幕位置
        /// </summary>
        /// <param name="func"></param>
        public virtual void AddClickCallBackPosition(EventTriggerListener.VectorDelegate func)
        {
            // Position variant of click registration; handlers get the vector argument of
            // VectorDelegate, kept in a separate onClickPosition list.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.parameter = this;
            listener.onClickPosition -= func;
            listener.onClickPosition += func;
        }

        /// <summary>
        /// 添加值改变处理
        /// </summary>
        /// <param name="func"></param>
        public virtual void AddValueChangedCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Uses the same onClick event as AddClickCallBack, so value-change handlers run on
            // every click and ClearClickCallBack removes them too.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.parameter = this;
            listener.onClick -= func;
            listener.onClick += func;
        }

        /// <summary>
        /// 移除值改变处理
        /// </summary>
        /// <param name="func"></param>
        public virtual void RemoveValueChangedCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onClick -= func;
        }

        public void AddSelectCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Dedupes like AddClickCallBack but leaves parameter unchanged.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onSelect -= func;
            listener.onSelect += func;
        }

        public void RemoveSelectCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onSelect -= func;
        }

        /// <summary>
        /// Deselect counterpart of AddSelectCallBack with the same dedupe.
        /// </summary>
        public void AddDeselectCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onDeselect -= func;
            listener.onDeselect += func;
        }

        public void RemoveDeselectCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onDeselect -= func;
        }

        //返回被选中控件的value
        public virtual int GetSelectedValue()
        {
            return -1;
        }

        /// <summary>
        /// 添加鼠标移过事件
        /// </summary>
        /// <param name="func"></param>
        public virtual void AddOverCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Appends to onEnter without removing first, so adding the same delegate twice runs it
            // twice; it shares onEnter with AddEnterCallBack, and either remove method takes from
            // the same list.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onEnter += func;
        }

        /// <summary>
        /// 移除鼠标移过事件
        /// </summary>
        /// <param name="func"></param>
        public void RemoveOverCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onEnter -= func;
        }

        /// <summary>
        /// 添加鼠标抬起事件
        /// </summary>
        /// <param name="func"></param>
        public void AddPressUpCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Appends without dedupe; each add needs a matching remove.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onUp += func;
        }

        /// <summary>
        /// 移除鼠标抬起事件
        /// </summary>
        /// <param name="func"></param>
        public void RemovePressUpCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onUp -= func;
        }

        /// <summary>
        /// 添加鼠标按下事件
        /// </summary>
        /// <param name="func"></param>
        public void AddPressDownCallBack(EventTriggerListener.VoidDelegate func)
        {
            // OnInit uses this to hook the press effect; appends without dedupe.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onDown += func;
        }

        /// <summary>
        /// 移除鼠标按下事件
        /// </summary>
        /// <param name="func"></param>
        public void RemovePressDownCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onDown -= func;
        }

        /// <summary>
        /// 添加鼠标进入事件
        /// </summary>
        /// <param name="func"></param>
        public void AddEnterCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Same onEnter list as AddOverCallBack.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onEnter += func;
        }

        /// <summary>
        /// 移除鼠标进入事件
        /// </summary>
        /// <param name="func"></param>
        public void RemoveEnterCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onEnter -= func;
        }

        /// <summary>
        /// 添加鼠标离开事件
        /// </summary>
        /// <param name="func"></param>
        public void AddExitCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Appends to onExit without dedupe.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onExit += func;
        }

        /// <summary>
        /// 移除鼠标离开事件
        /// </summary>
        /// <param name="func"></param>
        public void RemoveExitCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onExit -= func;
        }

        /// <summary>
        /// 添加拖动控件事件
        /// </summary>
        /// <param name="func"></param>
        public void AddDragCallBack(EventTriggerListener.Vector2Delegate func)
        {
            // Drag events come from a separate drag listener component; the drag add and remove
            // methods here append and remove without dedupe or setting parameter.
            DragEventTriggerListener listener = DragEventTriggerListener.Get(gameObject);
            listener.onDrag += func;
        }

        /// <summary>
        /// 移除拖动控件事件
        /// </summary>
        /// <param name="func"></param>
        public void RemoveDragCallBack(EventTriggerListener.Vector2Delegate func)
        {
            DragEventTriggerListener listener = DragEventTriggerListener.Get(gameObject);
            listener.onDrag -= func;
        }

        /// <summary>
        /// 添加拖动控件事件
        /// </summary>
        /// <param name="func"></param>
        public void AddDragStartCallBack(EventTriggerListener.VectorDelegate func)
        {
            // Start-of-drag handlers receive a vector, like the end-of-drag ones.
            DragEventTriggerListener listener = DragEventTriggerListener.Get(gameObject);
            listener.onDragStart += func;
        }

        /// <summary>
        /// 移除拖动控件事件
        /// </summary>
        /// <param name="func"></param>
        public void RemoveDragStartCallBack(EventTriggerListener.VectorDelegate func)
        {
            DragEventTriggerListener listener = DragEventTriggerListener.Get(gameObject);
            listener.onDragStart -= func;
        }

        /// <summary>
        /// 添加拖动控件事件
        /// </summary>
        /// <param name="func"></param>
        public void AddDragEndCallBack(EventTriggerListener.VectorDelegate func)
        {
            DragEventTriggerListener listener = DragEventTriggerListener.Get(gameObject);
            listener.onDragEnd += func;
        }

        /// <summary>
        /// 移除拖动控件事件
        /// </summary>
        /// <param name="func"></param>
        public void RemoveDragEndCallBack(EventTriggerListener.VectorDelegate func)
        {
            DragEventTriggerListener listener = DragEventTriggerListener.Get(gameObject);
            listener.onDragEnd -= func;
        }

        protected void AddDropCallBack(EventTriggerListener.PointerEventData2Delegate func)
        {
            // Protected helpers for subclasses: they set parameter on the drop listener to this
            // component and append without dedupe.
            DropEventTriggerListener listener = DropEventTriggerListener.Get(gameObject);
            listener.parameter = this;
            listener.onDrop += func;
        }

        protected void AddDropPointerEnterCallBack(EventTriggerListener.PointerEventData2Delegate func)
        {
            DropEventTriggerListener listener = DropEventTriggerListener.Get(gameObject);
            listener.parameter = this;
            listener.onPointerEnter += func;
        }

        protected void AddDropPointerExitCallBack(EventTriggerListener.PointerEventData2Delegate func)
        {
            DropEventTriggerListener listener = DropEventTriggerListener.Get(gameObject);
            listener.parameter = this;
            listener.onPointerExit += func;
        }
        protected void AddDragCallBack2(EventTriggerListener.PointerEventData2Delegate func)
        {
            // Registers on a second drag listener type whose handlers get pointer event data; its
            // handlers are kept apart from those added by AddDragCallBack.
            DragEventTriggerListener2 listener = DragEventTriggerListener2.Get(gameObject);
            listener.parameter = this;
            listener.onDrag += func;
        }

        protected void AddDragStartCallBack2(EventTriggerListener.PointerEventData2Delegate func)
        {
            DragEventTriggerListener2 listener = DragEventTriggerListener2.Get(gameObject);
            listener.parameter = this;
            listener.onDragStart += func;
        }

        protected void AddDragEndCallBack2(EventTriggerListener.PointerEventData2Delegate func)
        {
            DragEventTriggerListener2 listener = DragEventTriggerListener2.Get(gameObject);
            listener.parameter = this;
            listener.onDragEnd += func;
        }

        /// <summary>
        /// 添加双击控件事件
        /// </summary>
        /// <param name="func"></param>
        public virtual void AddDoubleClickCallBack(EventTriggerListener.VoidDelegate func)
        {
            // Same remove-then-add dedupe and parameter assignment as AddClickCallBack, on
            // onDoubleClick.
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.parameter = this;
            listener.onDoubleClick -= func;
            listener.onDoubleClick += func;
        }

        /// <summary>
        /// 移除双击控件事件
        /// </summary>
        /// <param name="func"></param>
        public virtual void RemoveDoubleClickCallBack(EventTriggerListener.VoidDelegate func)
        {
            EventTriggerListener listener = EventTriggerListener.Get(gameObject);
            listener.onDoubleClick -= func;
        }

        
        /// <summary>
        /// 克隆一个UI组件
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public GameUIComponent CloneUI(GameUIComponent parent, string name)
        {
            // Creates a child of parent.gameObject from this GameObject through the AddChild
            // helper, renames it and binds a new base GameUIComponent, not an instance of this
            // object's runtime subclass. The clone is registered with parent so parent.Dispose
            // disposes it.
            GameUIComponent component = new GameUIComponent();

            GameObject child = CALTATRATools.AddChild(parent.gameObject, gameObject);

            child.name = name;

            component.Init(child);


            if (parent != null)
            {
                parent.AddChildComponent(component);
            }

            return component;
        }

        /// <summary>
        /// 创建一个UI组件
        /// </summary>
        /// <returns></returns>
        public static T Make<T>(GameObject root, GameUIComponent parent = null) where T : GameUIComponent, new()
        {
            // Registers with parent before Init, so the child is listed even if OnInit throws;
            // without a parent the caller owns the component and its Dispose.
            if (root == null)
            {
                return null;
            }

            T component = new T();

            if (parent != null)
            {
                parent.AddChildComponent(component);
            }

            component.Init(root);

            return component;
        }

        /// <summary>
        /// 创建一个UI组件
        /// </summary>
        /// <returns></returns>
        public static T Make<T>(string id, GameObject root, GameUIComponent parent = null) where T : GameUIComponent, new()
        {
            // Resolves id below root through GetNGUIComponentByID; when nothing is found it
            // returns null and parent's child list is untouched.
            GameObject go = root.GetNGUIComponentByID(id);
            if (go == null)
            {
                return null;
            }

            T component = new T();

            if (parent != null)
            {
                parent.AddChildComponent(component);
            }

            component.Init(go);

            return component;
        }

        /// <summary>
        /// Registers the new component under this one.
        /// </summary>
        public T Make<T>(string id, GameObject root) where T : GameUIComponent, new()
        {
            return Make<T>(id, root, this);
        }

        /// <summary>
        /// 创建一个UI组件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public T Make<T>(string id) where T : GameUIComponent, new()
        {
            // Searches this component's own GameObject for the id.
            return this.Make<T>(id, this.gameObject);
        }

        /// <summary>
        /// 创建一个UI组件
        /// </summary>
        /// <returns></returns>
        public T Make<T>(GameObject root ) where T : GameUIComponent, new()
        {
            // Unlike the static overload, the new component is always registered under this one.
            if (root == null)
            {
                return null;
            }

            T component = new T();

            this.AddChildComponent(component);

            component.Init(root);

            return component;
        }

        /// <summary>
        /// 创建组件
        /// </summary>
        /// <returns></returns>
        public T GetComponent<T>() where T : Component
        {
            // Checks the GameObject first, then takes the first match among descendants, inactive
            // ones included; returns null when none exists. InitProperty and OnInit use this, so
            // Widget may be a child's RectTransform.
            T comp = gameObject.GetComponent<T>();

			if (comp == null)
			{
				T[] comps = gameObject.GetComponentsInChildren<T>(true);
				if (comps.Length > 0) {
					comp = comps[0];
				}
			}
			return comp;
        }


		/// <summary>
		/// 创建组件
		/// </summary>
		/// <returns></returns>
		public T[] GetComponents<T>() where T : Component
		{
			// Includes the object itself and inactive descendants.
			return gameObject.GetComponentsInChildren<T>(true);
		}

        /// <summary>
        /// 不建议使用！该函数只是为了clone预制体 添加子对象时 不会有偏移 以后新增组件时应尽量关闭prefab
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T CreateInstance<T>(string id) where T : GameUIComponent, new()
        {
            // Loads a prefab from Resources by path and instantiates it but does not call Init:
            // OnInit does not run and Visible reads false until Init is called on the result.
            T component = new T();
            
            component.gameObject = GameObject.Instantiate(Resources.Load(id)) as GameObject;

            return component;
        }

        //////////////////////Lua接口
        private static Dictionary<int, Type> typeCache = new Dictionary<int,Type>();

        /// <summary>
        /// 脚本以此生成对象
        /// </summary>
        public GameUIComponent LMake(string type, string path)
        {
            Type classType;
            // Looks up the PelvaVio-qualified name once per distinct string hash code and caches
            // the Type.
            if (!typeCache.TryGetValue(type.GetHashCode(), out classType))
            {
                // Only types in the PelvaVio namespace in this assembly can be resolved by this
                // short name.
                classType = Type.GetType(String.Format("PelvaVio.{0}", type));
                // A null result is cached too, so a name that fails to resolve is not looked up
                // again and makeUsingType returns null for it.
                typeCache.Add(type.GetHashCode(), classType);
            }
            return makeUsingType(classType, path);
        }

        public T LMake<T>(string path) where T : GameUIComponent
        {
            // Skips the name lookup and cache by passing typeof(T) directly.
            return makeUsingType(typeof(T), path) as T;
        }

        private GameUIComponent makeUsingType(Type type, string path)
        {
            // Returns null for an unresolved type or a missing child. Activator needs a public
            // parameterless constructor, and the cast fails for types not derived from
            // GameUIComponent. Init runs before registration here, the reverse of the static Make.
            if (type == null)
            {
                return null;
            }
            GameObject go = gameObject.GetNGUIComponentByID(path);
            if (null == go)
            {
                return null;
            }
            GameUIComponent comp = (GameUIComponent)Activator.CreateInstance(type);
            comp.Init(go);
            this.AddChildComponent(comp);
            return comp;
        }

        public GameUIComponent LMakeLuaComponent(string path)
        {
            // Always creates a plain GameUIComponent for the found child, registered under this
            // one, and returns null when the path is not found.
            GameObject go = gameObject.GetNGUIComponentByID(path);
            if (null == go)
            {
                return null;
            }

            GameUIComponent comp = new GameUIComponent();
            comp.Init(go);
            this.AddChildComponent(comp);
            return comp;
        }
    }
}
