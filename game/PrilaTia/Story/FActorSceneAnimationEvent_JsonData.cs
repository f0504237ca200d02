/*
 * Adds Offset to the play-animation JSON mapping, using a scene-animation record type so the base
 * fields and Offset share one record.
 */
using System;
using UnityEngine;
using MUEngine;
using LightFace;

namespace PrilaTia.Story
{
    public partial class FActorSceneAnimationEvent : FActorPlayAnimationEvent
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorSceneAnimationEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            (target as JsonActorSceneAnimationEvent).Offset = Offset;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            // The base mapping runs first and also casts to its own record type, which this record
            // must satisfy.
            JsonActorSceneAnimationEvent jsonData = source as JsonActorSceneAnimationEvent;
            Offset = jsonData.Offset;
        }
    }
}
