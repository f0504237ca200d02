/*
 * Names the JSON record type for the visibility event, which maps no fields of its own.
 */
using System;
using UnityEngine;
using MUEngine;
using LightFace;

namespace PrilaTia.Story
{
    public partial class FActorVisibleEvent : FEvent, IActorEvent
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorVisibleEvent);
        }
    }
}
