/*
 * Lets the user edit where an actor's act is aimed, according to the event's TargetType. A sphere
 * handle is shown and synced only for a Position target. A line runs from the actor's ground point
 * to either TargetPosition or the target entity's ground point. Visibility is worked out in
 * OnEnableChanged, and OnDirtyRefresh reruns it because a TargetType change alters what should
 * show without IsEnabled changing.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class FActorPlayActEventView : FEventControlView
    {
        public GameObject SphereGameObject { get; private set; }

        private LineRenderer lineRenderer;

        private FActorPlayActEvent OwnerEvent
        {
            get { return ownerEvent as FActorPlayActEvent; }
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
            RegistAttentionProperty("TargetType");
        }

        protected override void OnEnableChanged()
        {
            bool isSphereEnabled = IsEnabled && OwnerEvent.TargetType == EActTarget.Position;
            SphereGameObject.SetActive(isSphereEnabled);
            if (!isSphereEnabled)
            {
                DeselectGameObject(SphereGameObject);
            }

            // Starts from the view state. None then hides the line, and Entity hides it while
            // Target is null; Position and any other value keep IsEnabled.
            bool isLineEnabled = IsEnabled;
            switch (OwnerEvent.TargetType)
            {
                case EActTarget.None:
                    isLineEnabled = false;
                    break;
                case EActTarget.Entity:
                    if (OwnerEvent.Target == null)
                    {
                        isLineEnabled = false;
                    }
                    break;
            }

            lineRenderer.enabled = isLineEnabled;
        }

        protected override void OnDirtyRefresh()
        {
            // Runs first so that a TargetType switch, for example from Position to Entity, hides
            // the sphere before anything is placed.
            OnEnableChanged();
            switch (OwnerEvent.TargetType)
            {
                case EActTarget.Position:
                    SphereGameObject.transform.position = OwnerEvent.TargetPosition;
                    break;
            }
        }

        protected override void OnUpdateOwnerEvent()
        {
            // Only Position mode owns TargetPosition, so in other modes the hidden sphere never
            // overwrites the stored value.
            switch (OwnerEvent.TargetType)
            {
                case EActTarget.Position:
                    OwnerEvent.TargetPosition = SphereGameObject.transform.position;
                    break;
            }
        }

        protected override void OnEveryFrameRefresh()
        {
            if (lineRenderer.enabled)
            {
                // The actor end goes through MUUtility.GetGroundPosition with 0.05, and so does an
                // Entity end. A Position end is drawn at TargetPosition exactly as stored.
                lineRenderer.SetPosition(0, MUUtility.GetGroundPosition(OwnerEvent.ActorOwner.Position, 0.05f));
                switch (OwnerEvent.TargetType)
                {
                    case EActTarget.Position:
                        lineRenderer.SetPosition(1, OwnerEvent.TargetPosition);
                        break;
                    case EActTarget.Entity:
                        if (OwnerEvent.Target != null)
                        {
                            lineRenderer.SetPosition(1, MUUtility.GetGroundPosition(OwnerEvent.Target.Position, 0.05f));
                        }
                        break;
                }
            }
        }
    }
}
