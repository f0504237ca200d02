/*
 * Actor events that target a named property of a named material; the generic form reads and writes
 * that property's value as T.
 */
using PrilaTia.Common;
using UnityEngine;

namespace PrilaTia.Story
{
    public interface IActorShaderEvent : IActorEvent
    {
        string MaterialName { get; set; }
        string PropertyName { get; set; }

        Material TheMaterial { get; }
    }

    public interface IActorShaderEvent<T> : IActorShaderEvent
    {
        T GetMaterialProperty();

        void SetMaterialProperty(T propValue);
    }
}
