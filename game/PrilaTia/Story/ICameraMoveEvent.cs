/*
 * Camera event that supplies its camera path as an array of positions.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface ICameraMoveEvent : ICameraEvent
    {
        Vector3[] GetCameraPathNode();
    }
}
