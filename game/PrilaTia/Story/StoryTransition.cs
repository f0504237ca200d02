/*
 * Drives the shared transition mask's opacity for a story cut, using a temporary GameObject that
 * survives scene loads. Create makes that object and fixes the direction and effect. StartTransit
 * sets the delay and duration and runs the first frame at once. After that, Update advances
 * currentTime every frame until delay plus duration has elapsed. On finishing, it raises Finished,
 * leaves the mask in its final state and destroys its own GameObject.
 */
using System;
using UnityEngine;

namespace PrilaTia.Story
{
    public class StoryTransition : MonoBehaviour
    {
        private float currentTime = 0;
        private bool hasStarted = false;

        public bool IsTransitionIn { get; private set; }
        public ECameraCutToEffect Effect { get; private set; }
        public float TimeSpan { get; private set; }
        public float DelayTimeSpan { get; private set; }
        public bool HasFinished { get; private set; }

        public event EventHandler Finished;

        public static StoryTransition Create(bool isTransitionIn, ECameraCutToEffect effect)
        {
            GameObject obj = new GameObject(isTransitionIn ? "StoryTransitionIn" : "StoryTransitionOut");
            UnityEngine.Object.DontDestroyOnLoad(obj);
            StoryTransition trans = null;
            trans = obj.AddComponent<StoryTransition>() as StoryTransition;
            trans.IsTransitionIn = isTransitionIn;
            trans.Effect = effect;
            return trans;
        }

        public void StartTransit(float timeSpan, float delayTimeSpan = 0)
        {
            // Negative spans clamp to 0; with both spans 0 the first check finishes at once,
            // because 0 >= 0 + 0.
            this.TimeSpan = timeSpan < 0 ? 0 : timeSpan;
            this.DelayTimeSpan = delayTimeSpan < 0 ? 0 : delayTimeSpan;
            this.currentTime = 0;
            this.hasStarted = true;
            this.HasFinished = false;
            // Calling Update directly applies the first mask state in this same frame; an effect
            // with no fade finishes here immediately.
            Update();
        }

        void Update()
        {
            if (!this.hasStarted) {
                return;
            }
           
            if (this.CheckHasFinished()) {
                this.TransitionFinish();
                return;
            }

            if(this.IsTransitionIn) {
                this.UpdateTransitionIn();
            } else {
                this.UpdateTransitionOut();
            }

            // Time advances after drawing, so the first drawn frame uses currentTime 0 and shows
            // the delay-phase opacity.
            this.currentTime += Time.deltaTime;
        }

        bool CheckHasFinished()
        {
            if (this.IsTransitionIn) {
                // Transition in animates only Black and White; any other effect, including
                // Crossfade, counts as done at once.
                if (this.Effect != ECameraCutToEffect.Black && this.Effect != ECameraCutToEffect.White) {
                    return true;
                }
            } else {
                // Transition out additionally animates Crossfade.
                if (this.Effect != ECameraCutToEffect.Black && this.Effect != ECameraCutToEffect.White && this.Effect != ECameraCutToEffect.Crossfade) {
                    return true;
                }
            }

            // Example: TimeSpan 1 and DelayTimeSpan 0.5 finish once currentTime reaches 1.5.
            return (currentTime >= (TimeSpan + DelayTimeSpan));
        }

        void UpdateTransitionIn()
        {
            // Every effect other than Black, Crossfade included, gets a white background.
            StoryUIManager.TransitionMask.BgColor = this.Effect == ECameraCutToEffect.Black ? Color.black : Color.white;
            // The screenshot is kept only for Crossfade; other effects clear it so the solid color
            // shows.
            if (this.Effect != ECameraCutToEffect.Crossfade) {
                StoryUIManager.TransitionMask.ClearScreenshot();
            }
            float opacity = 1;
            // The mask stays fully opaque during the delay, then fades linearly. Example: delay
            // 0.5, span 1 and time 1 give 1 - 0.5 / 1 = 0.5.
            if (this.currentTime > this.DelayTimeSpan) {
                opacity = 1 - (this.currentTime - this.DelayTimeSpan) / this.TimeSpan;
            }
            StoryUIManager.TransitionMask.Opacity = opacity;
            
            StoryUIManager.TransitionMask.SwitchToHighLayer();
            StoryUIManager.TransitionMask.Enable = true;
        }

        void UpdateTransitionOut()
        {
            StoryUIManager.TransitionMask.BgColor = this.Effect == ECameraCutToEffect.Black ? Color.black : Color.white;
            if (this.Effect != ECameraCutToEffect.Crossfade) {
                StoryUIManager.TransitionMask.ClearScreenshot();
            }

            float opacity = 0;
            // Mirrors the transition in: opacity stays 0 during the delay, then rises. Example:
            // delay 0, span 2 and time 0.5 give 0.25.
            if (this.currentTime > this.DelayTimeSpan) {
                opacity = (this.currentTime - this.DelayTimeSpan) / this.TimeSpan;
            }
            StoryUIManager.TransitionMask.Opacity = opacity;

            StoryUIManager.TransitionMask.SwitchToHighLayer();
            StoryUIManager.TransitionMask.Enable = true;
        }

        void TransitionFinish()
        {
            this.HasFinished = true;
            // Handlers are cleared after being raised, so each subscriber is notified of one
            // finish only.
            if (this.Finished != null) {
                this.Finished(this, new EventArgs());
            }
            this.Finished = null;

            
            // After a transition in, the mask stays enabled but returns to the low layer; after a
            // transition out, it is disabled and its screenshot cleared.
            if (this.IsTransitionIn) {
                // The final frame is drawn only for a positive span. currentTime is pinned to the
                // end so opacity becomes exactly 0, and a zero span would divide by zero.
                if (this.TimeSpan > 0) {
                    this.currentTime = this.TimeSpan + this.DelayTimeSpan;
                    this.UpdateTransitionIn();
                }
                StoryUIManager.TransitionMask.SwitchToLowLayer();
            }
            else {
                StoryUIManager.TransitionMask.Enable = false;
                StoryUIManager.TransitionMask.ClearScreenshot();
            }

            // Destroying the GameObject removes this component too, so each transition needs a new
            // Create.
            Destroy(this.gameObject);
        }
    }
}
