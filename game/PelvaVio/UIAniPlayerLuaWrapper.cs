/*
 * Forwards each call to the UIAniPlayer given to the constructor. When that player is null,
 * IsPlaying is false, AnimatorSpeed reads 0, PlayAni returns false and the other calls do nothing.
 */
using System;

namespace PelvaVio
{
    /// <summary>The UIAniPlayer as scripts see it (a plain object, kept apart from the component).</summary>
    public class UIAniPlayerLuaWrapper
    {
        /// <summary>
        /// UIAniPlayer is a Unity object, so the null checks below use Unity's equality, and a
        /// destroyed player counts as null.
        /// </summary>
        private readonly UIAniPlayer mPlayer;

        public UIAniPlayerLuaWrapper(UIAniPlayer player)
        {
            mPlayer = player;
        }

        public bool IsPlaying
        {
            get { return mPlayer != null && mPlayer.IsPlaying; }
        }

        public float AnimatorSpeed
        {
            get { return mPlayer != null ? mPlayer.AnimatorSpeed : 0f; }
            set { if (mPlayer != null) mPlayer.AnimatorSpeed = value; }
        }

        public bool PlayAni(string state, Action onEnd)
        {
            return mPlayer != null && mPlayer.PlayAni(state, onEnd);
        }

        public void PlayAniToEnd(string state)
        {
            if (mPlayer != null)
                mPlayer.PlayAniToEnd(state);
        }

        public void PlayStateToEnd(string state)
        {
            if (mPlayer != null)
                mPlayer.PlayStateToEnd(state);
        }

        public void ResetAnimatorSpeed()
        {
            if (mPlayer != null)
                mPlayer.ResetAnimatorSpeed();
        }

        public void ResetToDefault(string state)
        {
            if (mPlayer != null)
                mPlayer.ResetToDefault(state);
        }
    }
}
