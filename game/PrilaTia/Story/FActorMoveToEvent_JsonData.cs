/*
 * Maps the move event's target, clip names and turn speed to and from its JSON record, after the
 * base class maps the common fields.
 */
using System;
using UnityEngine;
using LightFace;

namespace PrilaTia.Story
{
    public partial class FActorMoveToEvent : FPreloadEvent, IActorEvent, ITranslationMoveable, IRotationMoveable
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorMoveToEvent);
        }

        /// <summary>
        /// The casts assume the record is a JsonActorMoveToEvent, which is the type
        /// OnGetJsonEventType names.
        /// </summary>
        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            (target as JsonActorMoveToEvent).TargetPosition = TargetPosition;
            (target as JsonActorMoveToEvent).WalkAnimation = WalkAnimation;
            (target as JsonActorMoveToEvent).StandAnimation = StandAnimation;
            (target as JsonActorMoveToEvent).TurnSpeed = TurnSpeed;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonActorMoveToEvent jsonData = source as JsonActorMoveToEvent;

            TargetPosition = jsonData.TargetPosition;
            WalkAnimation = jsonData.WalkAnimation;
            StandAnimation = jsonData.StandAnimation;
            // Loading goes through the setter, so a stored turn speed below 10 becomes 10.
            TurnSpeed = jsonData.TurnSpeed;
        }
    }
}
