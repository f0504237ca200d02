/*
 * The serialized actor move-state event. It carries an integer State and restores as an
 * FActorMoveStateEvent.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonActorMoveStateEvent : JsonEvent
    {
        public JsonActorMoveStateEvent()
        {
        }

        /// <summary>
        ///     移动状态
        /// </summary>
        public int State { get; set; }

        public override Type GetFEventType()
        {
            return typeof(FActorMoveStateEvent);
        }
    }
}
