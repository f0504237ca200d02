/*
 * Smoothable move and rotate event aimed at a fixed position or at an entity (optionally one
 * node), plus an absolute or relative offset. StoryUtility turns these settings into world
 * positions and rotations.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface ITargetEvent : ISmoothEvent, ITranslationMoveable, IRotationMoveable
    {
        bool UsePositionAsTarget { get; set; }
        Vector3 TargetPosition { get; set; }
        StoryEntity3D TargetEntity { get; set; }
        string TargetEntityNode { get; set; }
        Vector3 Offset { get; set; }
        bool IsAbsoluteOffset { get; set; }
        Vector3 SelfPosition { get; }

        ITargetEventControlView ControlView { get; }
    }
}
