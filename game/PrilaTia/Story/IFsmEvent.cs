/*
 * Actor event that carries an editable trigger name.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface IFsmEvent : IActorEvent
    {
        string TriggerName { get; set; }
    }
}
