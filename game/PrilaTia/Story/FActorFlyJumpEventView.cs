/*
 * Lets the user edit a fly-jump event's target in the scene. A sphere handle sits at the event's
 * TargetPosition, and a two-point line joins the actor to that target. When TargetPosition changes
 * on the event, the view is marked dirty and the sphere moves to it. Every enabled frame the
 * sphere's position is written back to TargetPosition, so dragging the sphere edits the event.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class FActorFlyJumpEventView : FEventControlView
    {
        public GameObject SphereGameObject { get; private set; }

        private LineRenderer lineRenderer;

        private FActorFlyJumpEvent OwnerEvent
        {
            get { return ownerEvent as FActorFlyJumpEvent; }
        }

        protected override void OnInitialize()
        {
            SphereGameObject = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            SphereGameObject.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
            SphereGameObject.transform.SetParent(transform);

            lineRenderer = gameObject.AddComponent<LineRenderer>();
            lineRenderer.startWidth = lineRenderer.endWidth = 0.08f;
            lineRenderer.positionCount = 2;

            RegistAttentionProperty("TargetPosition");
        }

        protected override void OnEnableChanged()
        {
            SphereGameObject.SetActive(IsEnabled);
            lineRenderer.enabled = IsEnabled;
            if (!IsEnabled)
            {
                DeselectGameObject(SphereGameObject);
                return;
            }
        }

        protected override void OnDirtyRefresh()
        {
            // Event values reach the sphere only here, so after a dirty flag the event's new
            // TargetPosition survives the write-back that follows in the same frame.
            SphereGameObject.transform.position = OwnerEvent.TargetPosition;
        }

        protected override void OnUpdateOwnerEvent()
        {
            OwnerEvent.TargetPosition = SphereGameObject.transform.position;
        }

        protected override void OnEveryFrameRefresh()
        {
            lineRenderer.SetPosition(0, OwnerEvent.ActorOwner.Position);
            lineRenderer.SetPosition(1, OwnerEvent.TargetPosition);
        }
    }
}
