/*
 * Computes the move's turn and path. InitializeParams derives the turn target and duration from
 * the actor's state at trigger time, and the per-update helpers lerp from the saved start values
 * toward those targets. The clip helpers map elapsed time to a fraction within the looping walk
 * clip.
 */
using System;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    public partial class FActorMoveToEvent : FPreloadEvent, IActorEvent, ITranslationMoveable, IRotationMoveable
    {
        //初始化运行轨迹的参数
        private void InitializeParams()
        {
            Vector3 toTarget = (TargetPosition - ActorOwner.Position);
            // Zeroing y keeps the facing horizontal, so a target above or below the actor does not
            // tilt it.
            toTarget.y = 0f;
            toTarget.Normalize();
            float turnDegreeNeeded = Vector3.Angle(ActorOwner.Forward, toTarget);
            // Example: a 120-degree turn at 240 degrees per second takes 0.5 s. The cap to
            // LengthTime makes the turn finish by the event's end.
            actualTurnDuration = Mathf.Min(turnDegreeNeeded / TurnSpeed, LengthTime);
            targetRotation = Quaternion.LookRotation(toTarget);
        }
        private void SetActorPosition(float timeSinceTrigger)
        {
            // Past LengthTime the percent exceeds 1, but Vector3.Lerp clamps it, so the actor
            // rests on the target.
            float percent = timeSinceTrigger / LengthTime;
            Vector3 toTargetPos = Vector3.Lerp(initPosition, TargetPosition, percent);
            ActorOwner.SetPosition(toTargetPos, true);
        }
        private void SetActorRotation(float timeSinceTrigger)
        {
            // When no turn is needed, actualTurnDuration is 0 and the else branch snaps to the
            // target rotation without dividing by zero.
            if (timeSinceTrigger < actualTurnDuration)
            {
                float percent = timeSinceTrigger / actualTurnDuration;
                ActorOwner.Rotation = Quaternion.Lerp(initRotation, targetRotation, percent);
            }
            else
            {
                ActorOwner.Rotation = targetRotation;
            }
        }
        private float GetWalkClipLength()
        {
            if (string.IsNullOrEmpty(WalkAnimation))
                return 0f;

            string name = WalkAnimation;
            float length = ActorOwner.GetClipLength(name);
            // A negative length from the lookup is reported as 0, which the callers treat as no
            // clip.
            return length > 0f ? length : 0f;
        }
        private float GetAnimationPercent(float clipLength, float curTime)
        {
            // -1 tells callers there is no clip to pose, and they check that the percent is
            // greater than 0.
            if (clipLength <= 0f || curTime < 0f)
                return -1f;

            //取当前循环内的时间
            curTime %= clipLength;

            return (curTime / clipLength);
        }
    }
}
