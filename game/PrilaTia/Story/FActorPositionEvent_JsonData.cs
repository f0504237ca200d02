/*
 * Saves SnapToGround and the keyframes to the current JSON record. Loading accepts either the
 * current record or an older one whose keyframes hold plain vectors. Loading goes through
 * OnAddKeyFrameAt, so each keyframe also enters the position trace. If the record is neither type,
 * only the base fields load.
 */
using System;
using UnityEngine;
using LightFace;

namespace PrilaTia.Story
{
    public partial class FActorPositionEvent : FKeyFrameEvent<FKeyFrameTraceNode, FTraceNode>, IActorEvent, IUniformKeyFrameEvent, ITranslationMoveable, IRotationMoveable
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorPositionEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            JsonActorPositionEvent jsonData = target as JsonActorPositionEvent;
            jsonData.SnapToGround = SnapToGround;

            for (int i = 0; i < KeyFrames.Count; i++)
            {
                // One JsonKeyFrameTraceNode is written per keyframe, in KeyFrames order.
                jsonData.KeyFrames.Add(new JsonKeyFrameTraceNode(KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            // The `as` cast gives null for the older record type, which chooses the branch below.
            JsonActorPositionEvent jsonData = source as JsonActorPositionEvent;

            //新数据格式
            if (jsonData != null)
            {
                SnapToGround = jsonData.SnapToGround;

                for (int i = 0; i < jsonData.KeyFrames.Count; i++)
                {
                    // Easing is kept from the record.
                    OnAddKeyFrameAt(jsonData.KeyFrames[i].Frame, jsonData.KeyFrames[i].Value, jsonData.KeyFrames[i].EasingType);
                }
                return;
            }

            //旧版本数据版本
            JsonActorPositionEvent_v01 jsonData_v01 = source as JsonActorPositionEvent_v01;
            if (jsonData_v01 != null)
            {
                SnapToGround = jsonData_v01.SnapToGround;

                for (int i = 0; i < jsonData_v01.KeyFrames.Count; i++)
                {
                    // Each old vector is wrapped in a new trace node and added with the default
                    // Linear easing.
                    JsonKeyFrameV3 oldData = jsonData_v01.KeyFrames[i];
                    FTraceNode newNode = FTraceNode.Create(oldData.Value);
                    OnAddKeyFrameAt(oldData.Frame, newNode);
                }
            }
        }
    }
}
