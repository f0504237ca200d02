/*
 * Animates one color property of a named material on the owning actor through keyframes. The
 * material is fetched by name from the actor and cached until the name changes. All reads and
 * writes go through GetMaterialProperty and SetMaterialProperty, which skip the material when it
 * is missing or the property name is empty. The color read at save time is written back both on
 * restore and when the event finishes, so the keyframed color does not outlast the event. Material
 * and property names are stored alongside the keyframes in the JSON form.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryActor), typeof(FKeyFrameTrack), "材质控制/材质颜色 (关键帧)", 41)]
    public class FActorShaderColorEvent : FSimpleKeyFrameEvent<FKeyFrameColor, Color>, IActorShaderEvent<Color>
    {
        [SerializeField]
        private string _materialName = string.Empty;
        [SerializeField]
        private string _propertyName = string.Empty;

        private Material _theMaterial = null;
        private Color initValue;

        public override int UpdatePriority
        {
            // This update slot is shared with the float and texture-offset material events.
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
                    // Clearing the cache makes TheMaterial look up the material for the new name.
                    // PropertyName needs no such step, because the property is read by name on
                    // each call.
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
                    this._theMaterial = this.ActorOwner.GetMaterial(this.MaterialName);
                }
                return this._theMaterial;
            }
        }

        public Color GetMaterialProperty()
        {
            // With no material or property name this returns white. White then becomes the saved
            // initial value, or the value recorded by RecordKeyFrame.
            if (this.TheMaterial == null || string.IsNullOrEmpty(this.PropertyName)) return Color.white;
            return this.TheMaterial.GetColor(this.PropertyName);
        }

        public void SetMaterialProperty(Color propValue)
        {
            // Writes are skipped under the same conditions that make the getter fall back to
            // white.
            if (this.TheMaterial != null && !string.IsNullOrEmpty(this.PropertyName))
            {
                this.TheMaterial.SetColor(this.PropertyName, propValue);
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
            // Reverting on finish means the last keyframe's color is not left on the material once
            // the event ends.
            this.SetMaterialProperty(this.initValue);
        }

        public override void RecordKeyFrame()
        {
            var val = this.GetMaterialProperty();

            this.RecordKeyFrame(val);
        }

        protected override Color OnGetValueAt(float frame, FKeyFrameColor leftKeyFrame, FKeyFrameColor rightKeyFrame)
        {
            var timePercent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);

            // Color.Lerp clamps progress and blends every channel, alpha included. Red (1,0,0,1)
            // to blue (0,0,1,1) at 0.5 gives (0.5,0,0.5,1).
            return Color.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, timePercent);
        }

        protected override void OnUpdateUsingValue(Color value)
        {
            this.SetMaterialProperty(value);
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorShaderColorEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var jsonEvent = target as JsonActorShaderColorEvent;
            jsonEvent.MaterialName = this.MaterialName;
            jsonEvent.PropertyName = this.PropertyName;

            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                jsonEvent.KeyFrames.Add(new JsonKeyFrameColor(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorShaderColorEvent;
            // The names are set through the property setters before keyframes are added, so a
            // changed material name also drops the cached material.
            this.MaterialName = jsonEvent.MaterialName;
            this.PropertyName = jsonEvent.PropertyName;

            for (int i = 0; i < jsonEvent.KeyFrames.Count; i++)
            {
                this.OnAddKeyFrameAt(jsonEvent.KeyFrames[i].Frame, jsonEvent.KeyFrames[i].Value, jsonEvent.KeyFrames[i].EasingType);
            }
        }
    }
}
