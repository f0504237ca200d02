/*
 * Support logic for the play-animation event: it maps clip progress to a point on the position
 * trace, resumes a frozen animator, and computes progress from elapsed time. It also provides
 * editor tools to cut the event at the playhead and to list timeline snap points. A cut shifts the
 * clip's start offset by the playhead's local time times Speed and moves the event start to the
 * playhead, so the clip after the cut continues from where it was. Snap points are cached and
 * cleared when AnimationName or FrameRange changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MUEngine;

namespace PrilaTia.Story
{
    public partial class FActorPlayAnimationEvent : FPreloadEvent, IActorEvent
    {
        /// <summary>
        /// Seconds of clip remaining below which resuming jumps straight to the end instead of
        /// playing the short tail.
        /// </summary>
        private const float endTimeThreshold = 0.3f;
        private AnimatorCullingMode initCullingMode;
        private Vector3 initPosition;

        //根据动画播放进度设置演员位置
        private void SetActorPosition(float percent)
        {
            // Percents outside 0 to 1, including the -1 for no clip, leave the position unchanged.
            if (percent < 0f || percent > 1f || PositionTrace.Count == 0)
                return;

            Vector3 newPos;
            // The trace is sampled by index. With 5 points and a percent of 0.625, percentLength is
            // 2.5, which lerps halfway between points 2 and 3. Count-1 is used, so the last point
            // is reached at a percent of 1.
            float percentLength = (PositionTrace.Count - 1) * percent;
            if (percentLength <= 0f)
            {
                newPos = PositionTrace[0];
            }
            else if (percentLength >= PositionTrace.Count - 1)
            {
                newPos = PositionTrace[PositionTrace.Count - 1];
            }
            else
            {
                // The truncated value is the index of the segment's first point, and t is the
                // fraction across that segment.
                int nextIndex = (int)(percentLength);
                float t = percentLength - nextIndex;
                newPos = Vector3.Lerp(PositionTrace[nextIndex], PositionTrace[nextIndex + 1], t);
            }
            ActorOwner.SetPosition(newPos);
        }

        //根据暂停的动画时间接着播放
        private void ResumeAnimation()
        {
            // Returns early when the animator already runs at Speed, which is the case during
            // normal playback.
            if (ActorOwner.AnimationSpeed == Speed)
                return;

            ActorOwner.AnimationSpeed = Speed;
            
            //存在动画长度太短，离结束时间太近的情况
            if (ClipLength > 0f && currentPercent >= 0f && currentPercent < 1f && ClipLength * (1f - currentPercent) < endTimeThreshold)
            {
                ActorOwner.ResetAnimator();
                currentPercent = 1f;
            }
        }

        //计算播放动画的进度（0~1）
        private float GetAnimationPercent(float timeSinceTrigger)
        {
            if (ClipLength <= 0f)
                return -1f;

            // The result can exceed 1 once the scaled time passes the clip's end, and callers
            // treat 1 or more as finished.
            return (timeSinceTrigger * Speed + AnimationStartTime) / ClipLength;
        }

        /// <summary>
        /// 检查能否在当前帧裁剪（事件必须在工作进度条上被选中）
        /// </summary>
        public bool CheckCanCut()
        {
            // Example: the event starts at 2 s, the playhead is at 3 s, Speed is 1.5 and the start
            // time is 0.5. The new start is 0.5 + 1.5 = 2.0, and the cut is allowed only if that
            // lies strictly between 0 and ClipLength.
            if (!FrameRange.Contains(Sequence.CurrentFrame))
                return false;

            //本地时间
            float localTime = Sequence.CurrentTime - StartTime;

            //根据时间流逝速度进行换算
            localTime *= Speed;

            //裁剪之后的动画起始时间（有可能剪到动画时间外面去）
            float newStartTime = AnimationStartTime + localTime;

            if (newStartTime <= 0 || newStartTime >= ClipLength)
                return false;

            return true;
        }

        /// <summary>
        /// 在动画帧的位置进行裁剪（事件必须在工作进度条上被选中）
        /// </summary>
        public void CutAtCurrentFrame()
        {
            //裁切事件会先主动Stop，所以只需要设置这两个值

            //本地时间
            float localTime = Sequence.CurrentTime - StartTime;

            //设置开始的地方
            AnimationStartTime += localTime * Speed;

            //设置开始帧
            Start = Sequence.CurrentFrame;
        }

        /// <summary>
        /// Rebuilt lazily by GetSnapPoints whenever it is empty.
        /// </summary>
        private List<int> cachedSnapPoints = new List<int>();
        protected override void OnPropertyChanged(string propName)
        {
            base.OnPropertyChanged(propName);

            if (propName == "AnimationName" || propName == "FrameRange")
            {
                cachedSnapPoints.Clear();
            }
        }

        public override List<int> GetSnapPoints()
        {
            // Example: Start 30, a 30 fps sequence, a 0.2 s transition and a 2 s clip give points
            // 30, 36, 90 and End. Fractions of a frame are truncated.
            if (cachedSnapPoints.Count == 0)
            {
                cachedSnapPoints.Add(Start);

                if (ClipLength > 0f)
                {
                    cachedSnapPoints.Add(Start);
                    cachedSnapPoints.Add(Start + (int)(TransitionDuration * Sequence.FrameRate));
                    cachedSnapPoints.Add(Start + (int)(ClipLength * Sequence.FrameRate));
                }

                cachedSnapPoints.Add(End);
            }

            return cachedSnapPoints;
        }
    }
}
