/*
 * Animates the image's fill amount toward a target over a set duration, driven by a repeating
 * timer. A tween call starts a 0.01-second interval only if no tween is running, records the level
 * time, and sets a per-second step. Each tick advances the fill by step times elapsed time, then
 * removes the timer and snaps to the target once the time runs out. Property strings can start or
 * clear a tween, and Dispose releases the timer.
 */
using UnityEngine;

namespace PelvaVio
{
    public class GameImageTween : GameImage
    {
        bool isTween=false;

        float mTargetValue;
        float mStepValue;
        float mTime = 0;

        float mLastTimeSinceLevelLoad;

        int mTimerId = -1;
        public GameImageTween()
        {
            
        }

        void Tick()
        {
            TryTween();
        }
        public void TweenFillAmmount(float from, float to, float duration)
        {
            if (from < 0 || to < 0)
            {
                Debug.LogError("invalid parameter:" +from+" "+ to);
                return;
            }
            // Calling again mid-tween keeps the existing timer and only retargets.
            if (!isTween)
            {
                mTimerId = TimerMod.SetTimeInterval(Tick, 0.01f, true);
                mLastTimeSinceLevelLoad = Time.timeSinceLevelLoad;
            }

            FillAmmount = from;

            mTargetValue = to;
            mTime = duration;

            // The step is in fill units per second: from 0.2 to 1 over 2 seconds gives 0.4 per
            // second.
            mStepValue = (to - from) / duration;
            isTween = true;
        }

        public void TweenFillAmmount(float to, float duration)
        {
            if (to < 0)
            {
                Debug.LogError("invalid parameter: " + to);
                return;
            }
            if (!isTween)
            {
                mTimerId = TimerMod.SetTimeInterval(Tick, 0.01f, true);
                mLastTimeSinceLevelLoad = Time.timeSinceLevelLoad;
            }

            mTargetValue = to;
            mTime = duration;

            // Starts from the current fill, so a retarget mid-tween continues from where the fill
            // is now.
            mStepValue = (to - FillAmmount) / duration;

            isTween = true;
        }

        void TryTween()
        {
            if (!isTween)
                return;

            // Elapsed time comes from level time rather than the nominal interval, so a late tick
            // still advances by the real elapsed amount.
            float deltaTime = Time.timeSinceLevelLoad - mLastTimeSinceLevelLoad;
            mLastTimeSinceLevelLoad = Time.timeSinceLevelLoad;

            mTime -= deltaTime;

            // On the final tick the fill is set to the target instead of stepping, so the last
            // partial step lands exactly on it.
            if (mTime <= 0)
            {
                TweenEnd();
                return;
            }

        
            FillAmmount = FillAmmount + mStepValue * deltaTime;
        }

        void TweenEnd()
        {
            if (!isTween)
                return;

            TimerMod.RemoveTimeactionByID(mTimerId);
            mTimerId = -1;
            isTween = false;
            mTime = 0;
            FillAmmount = mTargetValue;
        }

        protected override bool SetPropertyImpl(UIProperty key, object val)
        {
            bool ret = base.SetPropertyImpl(key, val);
            // Base-class properties take precedence, and any key that reaches this point returns
            // true.
            if (ret)
                return ret;

            ret = true;

            if (key == UIProperty.TweenFillAmmount)
            {
                string value = (string)val;
                // Two values mean to,duration and three mean from,to,duration; other counts are
                // ignored.
                string[] vals = value.Split(','); 
                if(vals.Length == 2)
                {
                    TweenFillAmmount(float.Parse(vals[0].ToString()), float.Parse(vals[1].ToString()));
                }
                else if (vals.Length == 3)
                {
                    TweenFillAmmount(float.Parse(vals[0].ToString()), float.Parse(vals[1].ToString()), float.Parse(vals[2].ToString()));
                }
            }
            else if (key == UIProperty.Clear)
            {
                if(mTimerId >0)
                    TimerMod.RemoveTimeactionByID(mTimerId);

                mTimerId = -1;
                isTween = false;
                mTime = 0;
                FillAmmount = 0;
            }
            


            return ret;
        }

        public override void Dispose()
        {
            base.Dispose();
            if (mTimerId != -1)
            {
                TimerMod.RemoveTimeactionByID(mTimerId);
                mTimerId = -1;
            }
        }
    }
}
