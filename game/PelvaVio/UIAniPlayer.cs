using System;
using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// Plays the states of the object's Animator for the UI: a state played with PlayAni runs once
    /// and then calls its callback (a looping state runs until another one is played).
    /// </summary>
    public class UIAniPlayer : MonoBehaviour
    {
        private Animator mAnimator;
        private float mDefaultSpeed = 1f;
        private string mPlaying;
        private Action mOnEnd;

        public Animator Animator
        {
            get
            {
                if (mAnimator == null)
                {
                    mAnimator = GetComponent<Animator>();
                    if (mAnimator != null)
                        mDefaultSpeed = mAnimator.speed;
                }
                return mAnimator;
            }
        }

        public bool IsPlaying
        {
            get { return mPlaying != null; }
        }

        public float AnimatorSpeed
        {
            get { return Animator != null ? Animator.speed : 0f; }
            set { if (Animator != null) Animator.speed = value; }
        }

        /// <summary>Plays the state from its start; false when there is no animator to play it.</summary>
        public bool PlayAni(string state, Action onEnd)
        {
            if (Animator == null || Animator.runtimeAnimatorController == null || !Animator.isActiveAndEnabled)
                return false;
            Animator.Play(state, 0, 0f);
            mPlaying = state;
            mOnEnd = onEnd;
            return true;
        }

        /// <summary>Shows the last frame of the state at once, with no callback.</summary>
        public void PlayAniToEnd(string state)
        {
            if (Animator == null)
                return;
            mPlaying = null;
            mOnEnd = null;
            Animator.Play(state, 0, 1f);
            Animator.Update(0f);
        }

        /// <summary>When the state is the one playing, jumps to its end and finishes it (its callback runs).</summary>
        public void PlayStateToEnd(string state)
        {
            if (Animator == null || mPlaying != state)
                return;
            Animator.Play(state, 0, 1f);
            Animator.Update(0f);
            Finish();
        }

        public void ResetAnimatorSpeed()
        {
            AnimatorSpeed = mDefaultSpeed;
        }

        /// <summary>Shows the first frame of the state and stops playing, with no callback.</summary>
        public void ResetToDefault(string state)
        {
            if (Animator == null)
                return;
            mPlaying = null;
            mOnEnd = null;
            Animator.Play(state, 0, 0f);
            Animator.Update(0f);
        }

        void Update()
        {
            if (mPlaying == null || Animator == null)
                return;
            AnimatorStateInfo info = Animator.GetCurrentAnimatorStateInfo(0);
            if (info.IsName(mPlaying) && !info.loop && info.normalizedTime >= 1f)
                Finish();
        }

        private void Finish()
        {
            Action onEnd = mOnEnd;
            mPlaying = null;
            mOnEnd = null;
            if (onEnd != null)
                onEnd();
        }
    }
}
