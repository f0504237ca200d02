/*
 * Lets the user edit the focus of a camera-around-target event with a sphere, plus a line from the
 * sphere to the camera owner. With IsAroundPosition the sphere moves freely and is written to
 * TargetPosition. Otherwise its x and z are pinned to the Target entity and only its height is
 * kept, stored as TargetYOffset. The view also listens to the Target's own PropertyChanged, so a
 * moving entity redraws the sphere at once rather than waiting for a dirty flag.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class FCameraAroundTargetView : FEventControlView
    {
        public GameObject TargetSphere { get; private set; }
        private LineRenderer lineRenderer;

        private FCameraAroundTargetEvent OwnerEvent
        {
            get { return ownerEvent as FCameraAroundTargetEvent; }
        }

        protected override void OnInitialize()
        {
            TargetSphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            TargetSphere.transform.localScale = new Vector3(0.35f, 0.35f, 0.35f);
            TargetSphere.transform.SetParent(transform);

            lineRenderer = gameObject.AddComponent<LineRenderer>();
            lineRenderer.startWidth = lineRenderer.endWidth = 0.08f;
            lineRenderer.positionCount = 2;
            RegisterPropertyChangeEvent();

            RegistAttentionProperty("IsAroundPosition");
            RegistAttentionProperty("Target");
            RegistAttentionProperty("TargetYOffset");
            RegistAttentionProperty("TargetPosition");
        }

        public void UnregisterPropertyChangeEvent()
        {
            if (OwnerEvent.Target != null)
            {
                OwnerEvent.Target.PropertyChanged -= TargetPropertyChangedHandler;
            }
        }

        /// <summary>
        /// Removing before adding keeps a single subscription even when this runs more than once
        /// for the same Target.
        /// </summary>
        public void RegisterPropertyChangeEvent()
        {
            if (OwnerEvent.Target != null)
            {
                OwnerEvent.Target.PropertyChanged -= TargetPropertyChangedHandler;
                OwnerEvent.Target.PropertyChanged += TargetPropertyChangedHandler;
            }
        }

        protected override void OnEnableChanged()
        {
            TargetSphere.SetActive(IsEnabled);
            lineRenderer.enabled = IsEnabled;
            if (!IsEnabled)
            {
                DeselectGameObject(TargetSphere);
                return;
            }
        }

        protected override void OnDirtyRefresh()
        {
            TargetSphere.transform.position = OwnerEvent.GetTargetPosition();
        }

        protected override void OnUpdateOwnerEvent()
        {
            // The event is never edited from the sphere while the sequence is playing.
            if (OwnerEvent.Sequence.IsPlaying) return;

            if (OwnerEvent.IsAroundPosition)
            {
                OwnerEvent.TargetPosition = TargetSphere.transform.position;
                return;
            }

            if (OwnerEvent.Target != null)
            {
                // Stores height relative to the entity: a target at y = 1 with the sphere at y =
                // 2.5 gives TargetYOffset 1.5.
                OwnerEvent.TargetYOffset = TargetSphere.transform.position.y - OwnerEvent.Target.Position.y;
            }
        }

        protected override void OnEveryFrameRefresh()
        {
            // Re-locks the horizontal position to the entity each frame, so dragging the sphere
            // sideways only changes its height.
            if (!OwnerEvent.IsAroundPosition && OwnerEvent.Target != null)
            {
                Vector3 pos = TargetSphere.transform.position;
                pos.x = OwnerEvent.Target.Position.x;
                pos.z = OwnerEvent.Target.Position.z;
                TargetSphere.transform.position = pos;
            }

            // In entity mode with no Target there is nothing to orbit, so the handle and line are
            // hidden for this frame.
            if (!OwnerEvent.IsAroundPosition && OwnerEvent.Target == null)
            {
                TargetSphere.SetActive(false);
                lineRenderer.enabled = false;
                DeselectGameObject(TargetSphere);
                return;
            }

            TargetSphere.SetActive(true);
            lineRenderer.enabled = true;
            lineRenderer.SetPosition(0, TargetSphere.transform.position);
            lineRenderer.SetPosition(1, OwnerEvent.CameraOwner.Position);
        }

        protected override void OnDestroyControlView()
        {
            base.OnDestroyControlView();
            DestroyImmediate(TargetSphere);
            DestroyImmediate(lineRenderer);
        }

        private void TargetPropertyChangedHandler(object sender, FPropertyChangedEventArgs args)
        {
            // Only a Position change on the Target moves the sphere, through the same refresh used
            // for dirty properties.
            if (args.PropertyName == "Position")
            {
                OnDirtyRefresh();
            }
        }
    }
}
