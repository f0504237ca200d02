/*
 * Animates one float property of a named material on the owning actor through keyframes. The
 * material is looked up by name on the actor and cached until MaterialName changes. Every read and
 * write passes through GetMaterialProperty and SetMaterialProperty, which skip the material when
 * it or the property name is missing. The value read at save time is written back on restore and
 * again when the event finishes, so the animated value does not outlast the event. Both names
 * travel with the keyframes in the JSON form.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryActor), typeof(FKeyFrameTrack), "材质控制/材质浮点数 (关键帧)", 41)]
    public class FActorShaderFloatEvent : FSimpleKeyFrameEvent<FKeyFrameFloat, float>, IActorShaderEvent<float>
    {
        [SerializeField]
        private string _materialName = string.Empty;
        [SerializeField]
        private string _propertyName = string.Empty;

        private Material _theMaterial = null;
        private float initValue = 0;

        public override int UpdatePriority
        {
            get { return FEventUpdateOrder.ActorModifyShaderProperty; }
        }

        public StoryActor ActorOwner
        {
            get { return this.Track.Timeline.StoryOwner as StoryActor; }

        }

        public string MaterialName
        {
            get { return this._materialName; }
            set
            {
                if (this._materialName != value)
                {
                    this._materialName = value;
                    // Dropping the cached material forces a fresh lookup under the new name on the
                    // next access to TheMaterial.
                    this._theMaterial = null;
                }
            }
        }

        public string PropertyName
        {
            get { return this._propertyName; }
            set { this._propertyName = value; }
        }

        public Material TheMaterial
        {
            get
            {
                if (this._theMaterial == null)
                {
                    // A failed lookup leaves the cache null, so later accesses try again.
                    this._theMaterial = this.ActorOwner.GetMaterial(this.MaterialName);
                }

                return this._theMaterial;
            }
        }

        public float GetMaterialProperty()
        {
            // Returns 0 when there is no material or property name, and that 0 becomes the saved
            // initial value or a recorded keyframe value.
            if (this.TheMaterial == null || string.IsNullOrEmpty(this.PropertyName)) return 0;
            return this.TheMaterial.GetFloat(this.PropertyName);
        }

        public void SetMaterialProperty(float propValue)
        {
            // The write is skipped in exactly the cases where the getter falls back to 0.
            if (this.TheMaterial != null && !string.IsNullOrEmpty(this.PropertyName))
            {
                this.TheMaterial.SetFloat(this.PropertyName, propValue);
            }
        }

        protected override void OnSaveInitState()
        {
            this.initValue = this.GetMaterialProperty();
        }

        protected override void OnRestoreInitState()
        {
            this.SetMaterialProperty(this.initValue);
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            base.TriggerOnSkip = true;
        }

        protected override void OnFinish()
        {
            // The saved value is restored on finish, so the last keyframe's value is not kept
            // after the event ends.
            this.SetMaterialProperty(this.initValue);
        }

        public override void RecordKeyFrame()
        {
            var val = this.GetMaterialProperty();

            this.RecordKeyFrame(val);
        }

        protected override float OnGetValueAt(float frame, FKeyFrameFloat leftKeyFrame, FKeyFrameFloat rightKeyFrame)
        {
            var timePercent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);

            // Mathf.Lerp clamps progress to 0..1. Keyframes holding 0 and 2 at an eased progress
            // of 0.25 give 0.5.
            return Mathf.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, timePercent);
        }

        protected override void OnUpdateUsingValue(float value)
        {
            this.SetMaterialProperty(value);
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorShaderFloatEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var jsonEvent = target as JsonActorShaderFloatEvent;
            jsonEvent.MaterialName = this.MaterialName;
            jsonEvent.PropertyName = this.PropertyName;

            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                jsonEvent.KeyFrames.Add(new JsonKeyFrameFloat(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorShaderFloatEvent;
            this.MaterialName = jsonEvent.MaterialName;
            this.PropertyName = jsonEvent.PropertyName;

            for (int i = 0; i < jsonEvent.KeyFrames.Count; i++)
            {
                // Keyframes are re-added in stored order after the names are set, so the material
                // lookup uses the loaded name.
                this.OnAddKeyFrameAt(jsonEvent.KeyFrames[i].Frame, jsonEvent.KeyFrames[i].Value, jsonEvent.KeyFrames[i].EasingType);
            }
        }
    }
}
