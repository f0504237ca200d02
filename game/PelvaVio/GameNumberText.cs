/*
 * Spins a single-digit label, either randomly or by counting up or down, while running. Update
 * advances the digit once per call, and Begin can also schedule it on a repeating TimerMod timer
 * when a check time is set. Settings arrive through SetPropertyImpl. The base class handles its
 * own keys first, and the digit keys IsRandom, CheckTime, Order, Begin, Stop and FadeOut are
 * handled here.
 */
using CALTATRA;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    public class GameNumberText : GameTextComponent
    {
        bool mIsRandom = false;
        /// <summary>
        /// 1 counts up and 2 counts down; any other value leaves the digit unchanged.
        /// </summary>
        int mOrder = 1;
        float mCheckTime = 0.0f;
        bool mRunning = false;
        TweenAlpha mTweenAlpha = null;
        int mTimerID = -1;

        public GameNumberText()
        {
        }

        protected override void OnInit()
        {
            base.OnInit();
            this.mTweenAlpha = this.GetComponent<TweenAlpha>();
        }

        public override void OnShow(object param)
        {
            base.OnShow(param);
        }

        void Update()
        {
            if (!mRunning)
            {
                return;
            }

            int counter = 0;
            // Does nothing unless the label already holds an integer, so the label's text has to
            // be set to a digit before spinning starts.
            if (!Int32.TryParse(this.label.text, out counter))
            {
                return;
            }

            if (mIsRandom)
            {
                // Picks 0 to 8, because the upper bound is exclusive. A pick equal to the current
                // digit is bumped by one, for example 4 becomes 5, so the shown digit changes on
                // every tick.
                int val = UnityEngine.Random.Range(0, 9);
                if (counter == val)
                {
                    if (++val >= 10)
                    {
                        val = 0;
                    }
                }
                this.label.text = val.ToString();
                this.Visible = true;
            }
            else
            {
                if (mOrder == 1)
                {
                    // 1表示0~~1底表示
                    if (++counter >= 10)
                    {
                        counter = 0;
                    }
                }
                else if (mOrder == 2)
                {
                    // 2表示1~0表示
                    if ((--counter) < 0)
                    {
                        counter = 9;
                    }
                }
                this.label.text = counter.ToString();
                this.Visible = true;
            }
        }

        public void Begin()
        {
            if (mTimerID > 0)
            {
                TimerMod.RemoveTimeactionByID(mTimerID);
            }
            if (mCheckTime > 0)
            {
                // The timer calls Update every mCheckTime; with a check time of 0 or less, no
                // timer is made and only the running flag is set.
                mTimerID = TimerMod.SetTimeout(Update, mCheckTime, true, true);
            }
            mRunning = true;
        }

        public void Stop()
        {
            // TimerMod is paused around the removal and resumed right after.
            TimerMod.Pause = true;
            TimerMod.RemoveTimeactionByID(mTimerID);
            TimerMod.Pause = false;
            mRunning = false;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Cancels any live timer and marks the ID as unused, so the spin does not continue on
            // a disposed component.
            if (mTimerID >= 0)
            {
                TimerMod.RemoveTimeactionByID(mTimerID);
                mTimerID = -1;
            }
        }

        protected override bool SetPropertyImpl(UIProperty key, System.Object val)
        {
            bool ret = base.SetPropertyImpl(key, val);
            if (ret)
            {
                // New text from the base class cancels any running fade and restores full opacity,
                // so the new digit is fully visible.
                if (key == UIProperty.Text)
                {
                    if (null != mTweenAlpha)
                    {
                        mTweenAlpha.enabled = false;
                        mTweenAlpha.alpha = 1.0f;
                    }
                }
                return true;
            }

            // Keys the base class did not handle are reported as handled even when none of the
            // branches below matches them.
            ret = true;
            if (key == UIProperty.IsRandom)
            { 
                mIsRandom = (bool)val;
            }
            else if (key == UIProperty.CheckTime)
            {
                // Parses through ToString, so the value may arrive as a number or as a string;
                // text that is not a number throws.
                mCheckTime = float.Parse(val.ToString());
            }
            else if (key == UIProperty.Begin)
            { 
                this.Begin();
            }
            else if (key == UIProperty.Stop)
            {
                this.Stop();
            }
            else if (key == UIProperty.Order)
            {
                mOrder = int.Parse(val.ToString());
            }
            else if (key == UIProperty.FadeOut)
            {
                if (null != mTweenAlpha)
                {
                    // Restarts the fade from its start values on each FadeOut.
                    mTweenAlpha.ResetToBeginning();
                    mTweenAlpha.enabled = true;
                }
            }
            return ret;
        }
    }
}
