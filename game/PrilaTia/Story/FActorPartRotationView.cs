/*
 * Adds a thin red direction line to the key-frame trace view of a part-rotation event, fanning out
 * from the controlled bone to the position of every key frame. Each hook runs the base behaviour
 * first and then updates the line. The line's visibility is decided only when the enabled state
 * changes or a dirty refresh runs, for example after BoneName changes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    public class FActorPartRotationView : FKeyFrameTraceView
    {
        [SerializeField]
        private LineRenderer partDirLineRenderer;

        private FActorPartRotationEvent PartRotationEvent
        {
            get { return ownerEvent as FActorPartRotationEvent; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Init Part Direction Line
            var partDirLineObj = new GameObject("PartDirLine");
            partDirLineObj.transform.SetParent(gameObject.transform);
            partDirLineRenderer = partDirLineObj.AddComponent<LineRenderer>();
            partDirLineRenderer.startWidth = partDirLineRenderer.endWidth = 0.02f;
            partDirLineRenderer.material.color = Color.red;

            RegistAttentionProperty("BoneName");
        }

        protected override void OnEnableChanged()
        {
            base.OnEnableChanged();
            partDirLineRenderer.enabled = CheckIsLineEnabled();
        }

        protected override void OnDirtyRefresh()
        {
            base.OnDirtyRefresh();
            partDirLineRenderer.enabled = CheckIsLineEnabled();
        }

        protected override void OnEveryFrameRefresh()
        {
            base.OnEveryFrameRefresh();
            if (partDirLineRenderer.enabled)
            {
                List<FKeyFrameTraceNode> keyFrames = PartRotationEvent.KeyFrames;
                // Gives one point per key frame plus a return to the bone around each. With 2 key
                // frames this makes 5 points (bone, key 0, bone, key 1, bone), so the line draws
                // separate spokes from one centre.
                partDirLineRenderer.positionCount = keyFrames.Count * 2 + 1;
                Vector3 partPos = PartRotationEvent.BoneCtrl.transform.position;
                for (int i = 0; i < partDirLineRenderer.positionCount; i += 2)
                {
                    partDirLineRenderer.SetPosition(i, partPos);
                }

                for (int i = 1; i < partDirLineRenderer.positionCount; i += 2)
                {
                    // Odd slots map back to key-frame order: i = 1 gives 0 and i = 3 gives 1.
                    int index = (i - 1) / 2;
                    partDirLineRenderer.SetPosition(i, keyFrames[index].Value.Position);
                }
            }
        }

        private bool CheckIsLineEnabled()
        {
            // The frame refresh reads BoneCtrl and KeyFrames only while the line is enabled, so it
            // relies on this check having passed.
            return IsEnabled && PartRotationEvent.BoneCtrl != null && PartRotationEvent.KeyFrameCount > 0;
        }
    }
}
