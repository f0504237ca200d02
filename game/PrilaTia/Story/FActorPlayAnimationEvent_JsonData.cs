/*
 * Copies the play-animation settings and position trace to and from the JSON record, after the
 * base class maps the common fields.
 */
using System;
using UnityEngine;
using LightFace;

namespace PrilaTia.Story
{
    public partial class FActorPlayAnimationEvent : FPreloadEvent, IActorEvent
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorPlayAnimationEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            // The cast relies on the record being a JsonActorPlayAnimationEvent, as named by
            // OnGetJsonEventType. Subclasses pass their own record type through here too.
            JsonActorPlayAnimationEvent jsonData = target as JsonActorPlayAnimationEvent;
            jsonData.AnimationName = AnimationName;
            jsonData.StateName = StateName;
            jsonData.TransitionDuration = TransitionDuration;
            jsonData.AnimationStartTime = AnimationStartTime;
            jsonData.Speed = Speed;
            jsonData.KeepFinishedPose = KeepFinishedPose;

            // Points are appended one by one to the record's existing list.
            for (int i = 0; i < PositionTrace.Count; i++)
            {
                jsonData.PositionTrace.Add(PositionTrace[i]);
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonActorPlayAnimationEvent jsonData = source as JsonActorPlayAnimationEvent;
            AnimationName = jsonData.AnimationName;
            StateName = jsonData.StateName;
            TransitionDuration = jsonData.TransitionDuration;
            AnimationStartTime = jsonData.AnimationStartTime;
            // Loading goes through the setters: a speed below 0.1 becomes 0.1, and
            // KeepFinishedPose also sets TriggerOnSkip.
            Speed = jsonData.Speed;
            KeepFinishedPose = jsonData.KeepFinishedPose;

            // Loaded points are appended to the current trace rather than replacing it.
            for (int i = 0; i < jsonData.PositionTrace.Count; i++)
            {
                PositionTrace.Add(jsonData.PositionTrace[i]);
            }
        }
    }
}
