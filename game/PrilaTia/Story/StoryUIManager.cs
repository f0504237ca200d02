/*
 * Single manager that owns the persistent root for story UI canvases and hands out widgets in two
 * ways: a per-type pool for widgets that many components use, and one instance per type for
 * singletons. Each widget builds its own canvas under UIRoot in its constructor via
 * StoryUIWidget.Initialize, and GetWidget or GetSingleton rebuilds it when IsValid finds the
 * canvas object destroyed. StoryUIPoolingWidget.Dispose hides the widget, runs subclass cleanup,
 * then returns it to the pool. After a story plays, every canvas under the root is deactivated.
 */
using UnityEngine;
using System.Collections;
using MUEngine;
using System;
using System.Collections.Generic;


namespace PrilaTia.Story
{
    public class StoryUIManager : IStorySubManager
    {
        public static StoryUIManager Instance
        {
            get;
            private set;
        }

        static StoryUIManager()
        {
            // Created once in the static constructor, before the type is first used.
            Instance = new StoryUIManager();
        }

        private static GameObject _uiRoot = null;

        /// <summary>
        /// StoryUI的根目录节点
        /// </summary>
        public static GameObject UIRoot
        {
            get
            {
                // Created on first access and marked DontDestroyOnLoad so canvases under it
                // survive scene loads; Unity's null check also recreates it after it has been
                // destroyed.
                if (_uiRoot == null)
                {
                    _uiRoot = new GameObject("StoryUIRoot");
                    GameObject.DontDestroyOnLoad(_uiRoot);
                }
                return _uiRoot;
            }
        }

        internal static TransitionMaskWidget TransitionMask
        {
            get
            {
                // The single TransitionMaskWidget, created on first access.
                return Instance.GetSingleton<TransitionMaskWidget>();
            }
        }

        private Dictionary<System.Type, IStoryUIWidget> singletonWidgets = new Dictionary<Type, IStoryUIWidget>();
        /// <summary>
        /// Free widgets keyed by runtime type; GetWidget looks up typeof(T) and DisposeWidget uses
        /// GetType(), so a subclass instance returns to its own list.
        /// </summary>
        private Dictionary<Type, List<StoryUIPoolingWidget>> widgetCachePool = new Dictionary<Type, List<StoryUIPoolingWidget>>();

        //从缓存池中获取，如果没有则自动创建新的
        public T GetWidget<T>() where T : StoryUIPoolingWidget, new()
        {
            List<StoryUIPoolingWidget> widgetCaches = null;
            if (!widgetCachePool.TryGetValue(typeof(T), out widgetCaches))
            {
                widgetCaches = new List<StoryUIPoolingWidget>();
                widgetCachePool[typeof(T)] = widgetCaches;
            }
            T widget;
            // An empty list means a new widget, whose constructor builds its canvas; a pooled one
            // is taken from the front and rebuilt only if its canvas was destroyed.
            if (widgetCaches.Count == 0)
            {
                widget = new T();
            }
            else
            {
                widget = widgetCaches[0] as T;
                widgetCaches.RemoveAt(0);
                if (!widget.IsValid) //检测Widget有效性
                {
                    widget.Initialize();
                }
            }
            return widget;
        }

        public void DisposeWidget(StoryUIPoolingWidget widget)
        {
            if (widget == null)
                return;

            List<StoryUIPoolingWidget> widgetCaches = null;
            Type widgetType = widget.GetType();
            if (!widgetCachePool.TryGetValue(widgetType, out widgetCaches))
            {
                widgetCaches = new List<StoryUIPoolingWidget>();
                widgetCachePool[widgetType] = widgetCaches;
            }
            // There is no duplicate check: disposing the same widget twice lists it twice, and two
            // later GetWidget calls would hand out the same instance.
            widgetCaches.Add(widget);
        }

        //获取固定唯一实例的Widget
        public T GetSingleton<T>(bool createNewIfNotExist = true) where T : class, IStoryUIWidget, new()
        {
            IStoryUIWidget widget;
            if (!singletonWidgets.TryGetValue(typeof(T), out widget))
            {
                // With createNewIfNotExist false, a missing type returns null and nothing is
                // created.
                if (createNewIfNotExist)
                {
                    widget = new T();
                    singletonWidgets[typeof(T)] = widget;
                }
                else
                    return null;
            }
            // Existing singletons are also rebuilt if their canvas object has been destroyed.
            if (!widget.IsValid) //检测Widget有效性
            {
                widget.Initialize();
            }
            return widget as T;
        }

        public void PrePlayStory(MUStory story)
        {
        }

        /// <summary>
        /// Deactivates every canvas under the root after a story; widgets keep their pool or
        /// singleton slots and are not destroyed.
        /// </summary>
        public void AfterPlayStory(MUStory story)
        {
            if (_uiRoot != null)
            {
                for (int i = 0; i < _uiRoot.transform.childCount; ++i)
                {
                    _uiRoot.transform.GetChild(i).gameObject.SetActive(false);
                }
            }
        }
    }

    public abstract class StoryUIWidget : IStoryUIWidget
    {
        /// <summary>
        /// Base name for the canvas object; CreateDefaultCanvas appends a number when a sibling
        /// already uses it.
        /// </summary>
        protected abstract string CanvasName { get; }

        public int SortingOrder
        {
            get { return RootCanvas.sortingOrder; }
            set { RootCanvas.sortingOrder = value; }
        }

        protected GameObject RootCanvasObj
        {
            get;
            private set;
        }

        protected Canvas RootCanvas
        {
            get;
            private set;
        }

        public bool IsValid
        {
            get
            {
                // Relies on Unity's overloaded null check, so a destroyed canvas object reads as
                // invalid.
                return RootCanvasObj != null;
            }
        }

        public bool Enable
        {
            get
            {
                // activeSelf is the object's own flag, independent of whether UIRoot is active.
                return RootCanvasObj.activeSelf;
            }
            set
            {
                RootCanvasObj.SetActive(value);
            }
        }

        public StoryUIWidget()
        {
            // Initialize runs from the base constructor, so the derived OnInitialize and
            // OnSetDefaultValue execute before any derived constructor body.
            Initialize();
        }

        public void Initialize()
        {
            if (RootCanvasObj != null)
            {
                // DestroyImmediate removes the old canvas at once, so the name search below does
                // not find it and the rebuilt canvas can reuse its name.
                GameObject.DestroyImmediate(RootCanvasObj);
            }
            RootCanvasObj = CreateDefaultCanvas();
            // The canvas starts inactive; defaults are set after OnInitialize because they touch
            // objects it creates.
            Enable = false;
            OnInitialize();
            OnSetDefaultValue();
        }

        virtual protected void OnSetDefaultValue()
        {

        }

        abstract protected void OnInitialize();

        private GameObject CreateDefaultCanvas()
        {
            string objName = CanvasName;
            int count = 2;
            // Transform.Find checks direct children by name; with CustomImage and CustomImage2
            // present, the new canvas is named CustomImage3.
            while (StoryUIManager.UIRoot.transform.Find(objName) != null)
            {
                objName = CanvasName + count;
                count++;
            }
            GameObject canvasRoot = new GameObject(objName);
            canvasRoot.transform.SetParent(StoryUIManager.UIRoot.transform);
            canvasRoot.layer = LayerMask.NameToLayer("UI");
            RootCanvas = canvasRoot.AddComponent<Canvas>();
            // Screen-space canvas drawn by the client's UI camera and scaled from a 1280x720
            // reference; Expand grows the canvas so it is never smaller than the reference on
            // either axis.
            RootCanvas.renderMode = RenderMode.ScreenSpaceCamera;
            RootCanvas.worldCamera = StoryModule.ClientProxy.GetUICamera();
            RootCanvas.additionalShaderChannels = AdditionalCanvasShaderChannels.Tangent | AdditionalCanvasShaderChannels.Normal | AdditionalCanvasShaderChannels.TexCoord1;
            var scaler = canvasRoot.AddComponent<UnityEngine.UI.CanvasScaler>();
            scaler.uiScaleMode = UnityEngine.UI.CanvasScaler.ScaleMode.ScaleWithScreenSize;
            scaler.referenceResolution = new Vector2(1280, 720);
            scaler.screenMatchMode = UnityEngine.UI.CanvasScaler.ScreenMatchMode.Expand;
            return canvasRoot;
        }

        static public void SetLayerToUI(GameObject gameObj)
        {
            if (gameObj == null)
                return;
            // Walks the whole hierarchy with an explicit stack, setting every object to the UI
            // layer; null input does nothing.
            var objStack = new Stack<Transform>();
            objStack.Push(gameObj.transform);
            while (objStack.Count > 0)
            {
                var trans = objStack.Pop();
                trans.gameObject.layer = LayerMask.NameToLayer("UI");
                for (int i = 0; i < trans.childCount; ++i)
                {
                    objStack.Push(trans.GetChild(i));
                }
            }
        }
    }

    public abstract class StoryUIPoolingWidget : StoryUIWidget
    {
        public void Dispose()
        {
            // Order: hide, subclass cleanup, then return to the pool for the next GetWidget of
            // this runtime type.
            Enable = false;
            OnDispose();
            StoryUIManager.Instance.DisposeWidget(this);
        }
        virtual protected void OnDispose()
        {

        }
    }
}
