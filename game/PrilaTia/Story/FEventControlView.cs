/*
 * Base class for editor views that show and edit a story event in the scene. Create builds a
 * GameObject named after the event type, adds the view and calls Initialize. Initialize parents
 * the view under the event, subscribes to the event's property changes, then calls OnInitialize.
 * Each LateUpdate enables the view only while its event is selected and the sequence is not
 * playing. It then runs OnDirtyRefresh if a watched property changed, OnUpdateOwnerEvent to push
 * handle edits into the event, and OnEveryFrameRefresh to redraw.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    public class FEventControlView : MonoBehaviour
    {
        protected FEvent ownerEvent;

        public static T Create<T>(FEvent ownerEvent) where T : FEventControlView
        {
            T eView = new GameObject(string.Format("{0}View", ownerEvent.GetType().Name)).AddComponent<T>();
            eView.Initialize(ownerEvent);
            return eView;
        }

        private bool _isEnabled = true;
        public bool IsEnabled
        {
            get { return _isEnabled; }
            // Hooks run only on a real change. Becoming enabled also forces a dirty refresh, so
            // the handles show current event values after being hidden.
            set
            {
                if (value == _isEnabled)
                {
                    return;
                }

                _isEnabled = value;
                OnEnableChanged();
                if (_isEnabled)
                {
                    OnDirtyRefresh();
                }
            }
        }

        public void Initialize(FEvent ownerEvent)
        {
            this.ownerEvent = ownerEvent;
            transform.SetParent(ownerEvent.transform);
            ownerEvent.PropertyChanged += FEventPropertyChangedHandler;
            OnInitialize();
        }

        public void ForceRefresh()
        {
            OnDirtyRefresh();
        }

        /// <summary>
        /// 监听的属性变化则设置 view 为脏。
        /// </summary>
        private List<string> attentionProperties = new List<string>();

        protected void RegistAttentionProperty(string propertyName)
        {
            if (!attentionProperties.Contains(propertyName))
            {
                attentionProperties.Add(propertyName);
            }
        }

        private bool isDirty = true;

        private void Awake()
        {
            // Awake runs inside AddComponent, before Initialize, so the selection handler is
            // registered before ownerEvent is set.
            FSelection.SelectionChanged += FSelectionChangedHandler;
        }

        private void OnDestroy()
        {
            FSelection.SelectionChanged -= FSelectionChangedHandler;
            if(ownerEvent != null)
            {
                ownerEvent.PropertyChanged -= FEventPropertyChangedHandler;
            }
        }

        private void LateUpdate()
        {
            // With no owner event the view tears itself down. Subclasses release extra objects in
            // OnDestroyControlView before the GameObject is destroyed.
            if (ownerEvent == null)
            {
                OnDestroyControlView();
                Destroy(gameObject);
                return;
            }

            // 如果事件已经被激活或者对应事件不在选择列表中则隐藏 view。
            IsEnabled = isSelectedInFSelection && !ownerEvent.Sequence.IsPlaying;
            if (!IsEnabled) return;

            // The dirty flag starts true, so the first enabled frame pulls event values onto the
            // handles. This refresh runs before OnUpdateOwnerEvent, so a value changed on the
            // event moves the handle rather than being overwritten by the old handle position.
            if (isDirty)
            {
                OnDirtyRefresh();
                isDirty = false;
            }

            OnUpdateOwnerEvent();
            OnEveryFrameRefresh();
        }

        protected virtual void OnInitialize()
        { }

        protected virtual void OnEnableChanged()
        { }

        protected virtual void OnDirtyRefresh()
        { }

        protected virtual void OnUpdateOwnerEvent()
        { }

        protected virtual void OnEveryFrameRefresh()
        { }

        protected virtual void OnDestroyControlView()
        { }

        #region FSelection

        /// <summary>
        /// Updated only when FSelection raises SelectionChanged, and it starts false. A new view
        /// therefore turns itself off in its first LateUpdate and stays off until a selection
        /// change marks its event selected.
        /// </summary>
        private bool isSelectedInFSelection;

        private void FSelectionChangedHandler()
        {
            isSelectedInFSelection = FSelection.IsEventSelected(ownerEvent);
        }

        #endregion

        #region SendScriptEvent

        protected void FEventPropertyChangedHandler(object sender, FPropertyChangedEventArgs args)
        {
            if (attentionProperties.Contains(args.PropertyName))
            {
                isDirty = true;
            }
        }

        protected void DeselectGameObject(GameObject gObj)
        {
        }

        #endregion
    }
}
