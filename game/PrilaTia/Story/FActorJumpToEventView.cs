/*
 * Lets the user edit a jump-to event's landing point with a sphere handle, and draws the jump as a
 * 100-point Bezier line from the jump start to TargetPosition. The sphere and TargetPosition sync
 * both ways, as in the other event views. The curve is rebuilt each enabled frame from tangents
 * that BezierUtility derives from the two ends and ControlPointHeight.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class FActorJumpToEventView : FEventControlView
    {
        public GameObject SphereGameObject { get; private set; }

        private LineRenderer lineRenderer;

        /// <summary>
        /// 记录跳跃开始的 Actor 位置，如果未开始跳跃，这个值始终等于 Actor 的位置。
        /// </summary>
        private Vector3 jumpStartPos;

        private Vector3 startTan;
        private Vector3 endTan;

        private FActorJumpToEvent OwnerEvent
        {
            get { return ownerEvent as FActorJumpToEvent; }
        }

        protected override void OnInitialize()
        {
            SphereGameObject = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            SphereGameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            SphereGameObject.transform.SetParent(transform);

            lineRenderer = gameObject.AddComponent<LineRenderer>();
            lineRenderer.startWidth = lineRenderer.endWidth = 0.08f;
            lineRenderer.positionCount = 100;

            RegistAttentionProperty("TargetPosition");
            // Seeds the start before the first frame refresh. OnEveryFrameRefresh keeps
            // overwriting it until the event has triggered, after which it stays where the actor
            // was at that moment.
            jumpStartPos = OwnerEvent.ActorOwner.Position;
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
            SphereGameObject.transform.position = OwnerEvent.TargetPosition;
        }

        protected override void OnUpdateOwnerEvent()
        {
            OwnerEvent.TargetPosition = SphereGameObject.transform.position;
        }

        protected override void OnEveryFrameRefresh()
        {
            if (!OwnerEvent.HasTriggered)
            {
                jumpStartPos = OwnerEvent.ActorOwner.Position;
            }

            // Tangents are recomputed every frame because the start follows the actor and the end
            // follows the sphere.
            BezierUtility.GetTangent(
                jumpStartPos, OwnerEvent.TargetPosition, OwnerEvent.ControlPointHeight,
                out startTan, out endTan);
            DrawCurve(jumpStartPos, OwnerEvent.TargetPosition, startTan, endTan);
        }

        private void DrawCurve(Vector3 start, Vector3 end, Vector3 startTan, Vector3 endTan)
        {
            // Samples t evenly from 0 to 1. With 100 positions t = i / 99, so i = 0 gives the
            // start, i = 99 gives the end and i = 33 gives t = 1/3.
            for (int i = 0; i < lineRenderer.positionCount; i++)
            {
                Vector3 point = BezierUtility.GetPoint(start, end, startTan, endTan,
                    i / (float)(lineRenderer.positionCount - 1));
                lineRenderer.SetPosition(i, point);
            }
        }
    }
}
