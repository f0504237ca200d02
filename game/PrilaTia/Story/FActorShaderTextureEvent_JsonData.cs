/*
 * Copies the material name, property name and texture name to and from the JSON record, after the
 * base class maps the common fields.
 */
using System;
using UnityEngine;
using MUEngine;
using LightFace;

namespace PrilaTia.Story
{
    public partial class FActorShaderTextureEvent : FPreloadEvent, IActorShaderEvent
    {
        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonActorShaderTextureEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            (target as JsonActorShaderTextureEvent).MaterialName = MaterialName;
            (target as JsonActorShaderTextureEvent).PropertyName = PropertyName;
            (target as JsonActorShaderTextureEvent).TextureName = TextureName;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonActorShaderTextureEvent jsonData = source as JsonActorShaderTextureEvent;
            // MaterialName goes through its setter, which clears the cached material when the name
            // changes.
            MaterialName = jsonData.MaterialName;
            PropertyName = jsonData.PropertyName;
            TextureName = jsonData.TextureName;
        }
    }
}
