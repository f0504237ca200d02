/*
 * A UI event that reuses JsonShowUIEvent's UI name and display parameter but restores as an
 * FShowSceneNameEvent.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonShowSceneNameEvent : JsonShowUIEvent
    {
        public JsonShowSceneNameEvent()
        {
        }

        public override Type GetFEventType()
        {
            return typeof(FShowSceneNameEvent);
        }
    }
}
