/*
 * Extension methods on UITweener: one restarts a tween now or after a delay, the other snaps a
 * tween's value to its start point.
 */
using CALTATRA;
using UnityEngine;

namespace PelvaVio
{
    static class AnimUtil
    {
        /// <summary>
        /// A null tween is ignored. A delay at or below zero restarts at once; a positive delay
        /// defers both the reset and the play through TimerMod.SetTimeout, leaving the tween as it
        /// is until then.
        /// </summary>
        public static void ResetAndPlayForward(this UITweener tween, float delay = 0)
        {
            if (tween != null)
            {
                if (delay <= 0)
                {
                    tween.ResetToBeginning();
                    tween.PlayForward();
                }
                else
                {
                    TimerMod.SetTimeout(() =>
                    {
                        tween.ResetToBeginning();
                        tween.PlayForward();
                    }, delay, false, false);
                }
            }
        }

        /// <summary>
        /// Checks position, alpha, scale, color and rotation tweens in that order and sets value to
        /// from; any other tween type is left unchanged.
        /// </summary>
        public static void SetBegineValueByOnShow(this UITweener tween)
        {
            if(tween == null)
            {
                return;
            }
            TweenPosition pos = tween as TweenPosition;
            if(pos != null)
            {
                pos.value = pos.from;
                return;
            }
            TweenAlpha alpha = tween as TweenAlpha;
            if (alpha != null)
            {
                alpha.value = alpha.from;
                return;
            }
            TweenScale scale = tween as TweenScale;
            if (scale != null)
            {
                scale.value = scale.from;
                return;
            }
            TweenColor color = tween as TweenColor;
            if (color != null)
            {
                color.value = color.from;
                return;
            }
            TweenRotation rotation = tween as TweenRotation;
            if (rotation != null)
            {
                // from holds Euler angles as a Vector3, so it is turned into a Quaternion before
                // assignment.
                rotation.value = Quaternion.Euler(new Vector3(rotation.from.x, rotation.from.y, rotation.from.z));
                return;
            }
        }
    }
}
