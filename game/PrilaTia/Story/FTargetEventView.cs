/*
 * Lets the user edit events that aim at either a fixed position or an entity. A sphere marks the
 * destination. A magenta line runs from the event's SelfPosition to the offset target point, and a
 * red line runs from that point to the raw target, which is TargetPosition or the entity's
 * position. In position mode the sphere edits TargetPosition; in entity mode the event's Offset is
 * refreshed through StoryUtility instead. Changes to watched properties, and Position changes on
 * the target entity itself, lead to OnDirtyRefresh placing the sphere.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// 含有 UsePositionAsTarget, TargetEntity, TargetPosition, TargetEntityNode, TargetOffset 属性的事件的 view。
    /// </summary>
    public class FTargetEventView : FEventControlView, ITargetEventControlView
    {
        [SerializeField]
        private GameObject _sphereGameObject;
        public GameObject SphereGameObject
        {
            get { return _sphereGameObject; }
            private set { _sphereGameObject = value; }
        }

        /// <summary>
        /// 连接 src 和 dst 位置的线条。
        /// </summary>
        [SerializeField]
        private LineRenderer src2dstPosLine;

        /// <summary>
        /// 连接 dst 位置和 target 中心位置的线条。
        /// </summary>
        [SerializeField]
        private LineRenderer dstPos2tarCenterLine;

        /// <summary>
        /// Gives code that only knows ITargetEventControlView access to the destination sphere.
        /// </summary>
        GameObject ITargetEventControlView.TargetPositionGameObject { get { return SphereGameObject; } }

        /// <summary>
        /// Subscribes only in entity mode with an entity set. Removing first keeps a single
        /// subscription when this is called again.
        /// </summary>
        public void RegisterPropertyChangeEvent()
        {
            if (OwnerEvent.TargetEntity != null && !OwnerEvent.UsePositionAsTarget)
            {
                OwnerEvent.TargetEntity.PropertyChanged -= TargetPropertyChangedHandler;
                OwnerEvent.TargetEntity.PropertyChanged += TargetPropertyChangedHandler;
            }
        }

        /// <summary>
        /// Unsubscribes in either mode, since the handler may have been added while entity mode was
        /// on.
        /// </summary>
        public void UnregisterPropertyChangeEvent()
        {
            if (OwnerEvent.TargetEntity != null)
            {
                OwnerEvent.TargetEntity.PropertyChanged -= TargetPropertyChangedHandler;
            }
        }

        private ITargetEvent OwnerEvent
        {
            get { return ownerEvent as ITargetEvent; }
        }

        protected override void OnInitialize()
        {
            // Init Dst Position Sphere
            SphereGameObject = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            SphereGameObject.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
            SphereGameObject.transform.SetParent(transform);

            // Init Src To Dst Line
            var src2dstPosLineObj = new GameObject("SrcToDstLine");
            src2dstPosLineObj.transform.SetParent(gameObject.transform);
            src2dstPosLine = src2dstPosLineObj.AddComponent<LineRenderer>();
            src2dstPosLine.startWidth = src2dstPosLine.endWidth = 0.08f;
            src2dstPosLine.material.color = Color.magenta;
            src2dstPosLine.positionCount = 2;

            // Init Dst To Target Center Line
            var dstPosToTargetCenter = new GameObject("DstToTargetCenterLine");
            dstPosToTargetCenter.transform.SetParent(gameObject.transform);
            dstPos2tarCenterLine = dstPosToTargetCenter.AddComponent<LineRenderer>();
            dstPos2tarCenterLine.startWidth = dstPos2tarCenterLine.endWidth = 0.08f;
            dstPos2tarCenterLine.material.color = Color.red;
            dstPos2tarCenterLine.positionCount = 2;

            // Regist Event
            RegisterPropertyChangeEvent();
            // The view still starts dirty, so the first enabled frame places the sphere even
            // before any of these properties change.
            RegistAttentionProperty("UsePositionAsTarget");
            RegistAttentionProperty("TargetPosition");
            RegistAttentionProperty("TargetEntity");
            RegistAttentionProperty("TargetEntityNode");
            RegistAttentionProperty("Offset");
            RegistAttentionProperty("IsAbsoluteOffset");
        }

        protected override void OnEnableChanged()
        {
            SphereGameObject.SetActive(IsEnabled);
            if (!IsEnabled)
            {
                src2dstPosLine.enabled = false;
                dstPos2tarCenterLine.enabled = false;
                DeselectGameObject(SphereGameObject);
            }
        }

        protected override void OnDirtyRefresh()
        {
            // Refresh Sphere Position base on eventData
            bool isEnabled = false;
            // The local isEnabled records whether there is a target to mark. The IsEnabled
            // property is folded in afterwards because TargetPropertyChangedHandler calls this
            // method directly, outside LateUpdate, when the view may be hidden.
            if (OwnerEvent.UsePositionAsTarget)
            {
                isEnabled = true;
            }
            else
            {
                isEnabled = OwnerEvent.TargetEntity != null;
            }

            if (IsEnabled == false)
            {
                isEnabled = false;
            }

            if (isEnabled)
            {
                SphereGameObject.SetActive(true);

                if (OwnerEvent.UsePositionAsTarget)
                {
                    SphereGameObject.transform.position = OwnerEvent.TargetPosition;
                }
                else
                {
                    // Entity mode places the sphere with GetTargetPosition(..., true), while the
                    // lines below use the false form for the same target.
                    SphereGameObject.transform.position = StoryUtility.GetTargetPosition(OwnerEvent, true);
                }
                return;
            }

            SphereGameObject.SetActive(false);
            DeselectGameObject(SphereGameObject);
        }

        protected override void OnUpdateOwnerEvent()
        {
            if (OwnerEvent.UsePositionAsTarget)
            {
                OwnerEvent.TargetPosition = SphereGameObject.transform.position;
                return;
            }

            if (OwnerEvent.TargetEntity != null)
            {
                // In entity mode the sphere is not stored directly; Offset comes from
                // StoryUtility.GetTargetEventCurrentOffset. With no entity, nothing is written.
                OwnerEvent.Offset = StoryUtility.GetTargetEventCurrentOffset(OwnerEvent);
            }
        }

        protected override void OnEveryFrameRefresh()
        {
            if (IsEnabled)
            {
                if (OwnerEvent.UsePositionAsTarget || OwnerEvent.TargetEntity != null)
                {
                    // Both lines share the point from GetTargetPosition(..., false): the magenta
                    // line ends there and the red line starts there, so they meet at the
                    // destination.
                    src2dstPosLine.enabled = dstPos2tarCenterLine.enabled = true;
                    src2dstPosLine.SetPosition(0, OwnerEvent.SelfPosition);
                    src2dstPosLine.SetPosition(1, StoryUtility.GetTargetPosition(OwnerEvent, false));
                    dstPos2tarCenterLine.SetPosition(0, StoryUtility.GetTargetPosition(OwnerEvent, false));
                    dstPos2tarCenterLine.SetPosition(1,
                        OwnerEvent.UsePositionAsTarget ? OwnerEvent.TargetPosition : OwnerEvent.TargetEntity.Position);
                    return;
                }
            }
            // Reached when the view is disabled or there is no target, so both lines are hidden.
            src2dstPosLine.enabled = dstPos2tarCenterLine.enabled = false;
        }

        private void TargetPropertyChangedHandler(object sender, FPropertyChangedEventArgs args)
        {
            // Only an entity Position change matters here. It re-places the sphere straight away
            // instead of setting the dirty flag.
            if (args.PropertyName == "Position")
            {
                OnDirtyRefresh();
            }
        }
    }
}
