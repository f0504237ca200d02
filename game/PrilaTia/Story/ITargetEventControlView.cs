/*
 * Control view of a target event, exposing its target position object and registration for
 * property change events.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface ITargetEventControlView
    {
        GameObject TargetPositionGameObject { get; }

        void RegisterPropertyChangeEvent();

        void UnregisterPropertyChangeEvent();
    }
}
