/*
 * Draws a camera key-frame event in the scene as three parts: one FKeyFrameCameraNodeView per key
 * frame, small marker spheres every 20 frames along the interpolated path, and a line through
 * every frame of the event's range. OnDirtyRefresh rebuilds all three from the event, and
 * OnUpdateOwnerEvent has each node view write its edited transform back into its key frame. Views
 * are matched to key frames by list index. Everything is parented under this object and torn down
 * in OnDestroyControlView.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    public class FKeyFrameCameraView : FEventControlView
    {
        #region Hide_In_Inspector
        [SerializeField]
        private List<FKeyFrameCameraNodeView> keyViews = new List<FKeyFrameCameraNodeView>();
        [SerializeField]
        private LineRenderer lineRenderer;
        [SerializeField]
        private List<GameObject> tweenSpheres = new List<GameObject>();
        #endregion

        #region Properties
        /// <summary>
        /// The cast gives null when ownerEvent is not a camera key-frame event, and the methods
        /// below that read it then throw NullReferenceException.
        /// </summary>
        private FKeyFrameEvent<FKeyFrameCameraNode, FCameraNode> KeyFrameEvent
        {
            get
            {
                return ownerEvent as FKeyFrameEvent<FKeyFrameCameraNode, FCameraNode>;
            }
        }
        #endregion


        #region Methods
        public FKeyFrameCameraNodeView GetKeyFrameView(int index)
        {
            // Out-of-range indices, including -1, return null instead of throwing.
            if (index < 0 || index >= keyViews.Count)
            {
                return null;
            }

            return keyViews[index];
        }
        #endregion

        #region Controller_Methods
        protected override void OnInitialize()
        {
            // The trace line is created once here and reused by DrawTraceLine, which resets its
            // point count on each refresh.
            lineRenderer = gameObject.AddComponent<LineRenderer>();
            lineRenderer.startWidth = lineRenderer.endWidth = 0.03f;

            RegistAttentionProperty("KeyFrames");
        }

        protected override void OnEnableChanged()
        {
            // Disabling hides the trace line, every key view and every marker, and deselects each
            // of them through DeselectGameObject; enabling only reactivates them.
            lineRenderer.enabled = IsEnabled;
            for (int i = 0; i < keyViews.Count; i++)
            {
                keyViews[i].gameObject.SetActive(IsEnabled);
                if (!IsEnabled)
                {
                    DeselectGameObject(keyViews[i].gameObject);
                }
            }
            for (int i = 0; i < tweenSpheres.Count; i++)
            {
                tweenSpheres[i].SetActive(IsEnabled);
                if (!IsEnabled)
                {
                    DeselectGameObject(tweenSpheres[i]);
                }
            }
        }

        protected override void OnDirtyRefresh()
        {
            RebuildKeyFrameView();
            RebuildTweenSphere();
            DrawTraceLine();
        }

        protected override void OnUpdateOwnerEvent()
        {
            for (int i = 0; i < keyViews.Count; i++)
            {
                // Each node view writes its scene position and rotation back into its own key
                // frame's value.
                keyViews[i].UpdateData();
            }
        }

        private void RebuildKeyFrameView()
        {
            // The view count is adjusted first. With 5 views and 3 key frames, surplus is 2, so
            // the first two views are destroyed from the front. With 1 view and 3 key frames, two
            // new views are appended. Each view is then reassigned to the key frame at the same
            // index, which runs its RefreshView.
            int surplus = keyViews.Count - KeyFrameEvent.KeyFrames.Count;

            if (surplus > 0)
            {
                for (int i = 0; i < surplus; i++)
                {
                    var extraView = keyViews[0];
                    keyViews.RemoveAt(0);
                    Destroy(extraView.gameObject);
                }
            }
            else if (surplus < 0)
            {
                for (int i = 0; i < -1 * surplus; i++)
                {
                    FKeyFrameCameraNodeView view = FKeyFrameCameraNodeView.Create();
                    view.gameObject.transform.SetParent(gameObject.transform);
                    keyViews.Add(view);
                }
            }

            for (int i = 0; i < KeyFrameEvent.KeyFrames.Count; i++)
            {
                keyViews[i].DataModel = KeyFrameEvent.KeyFrames[i];
            }
        }

        private void RebuildTweenSphere()
        {
            // Markers are rebuilt from scratch on every refresh rather than reused.
            while (tweenSpheres.Count > 0)
            {
                GameObject sphere = tweenSpheres[0];
                tweenSpheres.RemoveAt(0);
                Destroy(sphere);
            }


            if (KeyFrameEvent.KeyFrames.Count > 0)
            {
                // Samples every 20th frame starting at the first key frame; the last frame is
                // included only when it falls on the step. First 0 and last 50 give markers at
                // frames 0, 20 and 40, and a single key frame gives one marker.
                for (int i = KeyFrameEvent.FirstKeyFrame.Frame; i <= KeyFrameEvent.LastKeyFrame.Frame; i += 20)
                {
                    GameObject sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                    // NotEditable keeps the marker from being edited in the Inspector.
                    sphere.hideFlags |= HideFlags.NotEditable;
                    sphere.transform.position = KeyFrameEvent.GetValueAt(i).Position;
                    sphere.transform.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                    sphere.transform.SetParent(gameObject.transform);

                    tweenSpheres.Add(sphere);
                }
            }
        }

        private void DrawTraceLine()
        {
            // With zero or one key frame there is no path to draw, so the line is hidden.
            if (KeyFrameEvent.KeyFrames.Count <= 1)
            {
                lineRenderer.enabled = false;
                return;
            }
            lineRenderer.enabled = true;

            FrameRange range = KeyFrameEvent.FrameRange;
            // One point per frame with both ends inclusive: Start 10 and End 14 give 5 points, at
            // indices 0 to 4.
            lineRenderer.positionCount = range.End - range.Start + 1;
            for (int i = range.Start; i <= range.End; i++)
            {
                int pointIndex = i - range.Start;
                lineRenderer.SetPosition(pointIndex, KeyFrameEvent.GetValueAt(i).Position);
            }
        }

        protected override void OnDestroyControlView()
        {
            // Each key view is torn down through DestroyNodeView, and both lists are cleared so
            // that no destroyed object stays referenced.
            base.OnDestroyControlView();
            Destroy(lineRenderer);
            for (int i = 0; i < tweenSpheres.Count; i++)
            {
                Destroy(tweenSpheres[i]);
            }
            tweenSpheres.Clear();

            for (int i = 0; i < keyViews.Count; i++)
            {
                keyViews[i].DestroyNodeView();
            }
            keyViews.Clear();
        }
        #endregion
    }
}
