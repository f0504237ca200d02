/*
 * Animates the texture offset of one texture property on a named material of the owning actor
 * through keyframes. The material is looked up by name and cached until MaterialName changes.
 * Reads and writes are guarded by Material.HasProperty, so a property the shader lacks reads as
 * (0,0) and is never written. The offset read at save time is restored on restore and when the
 * event finishes. Material and property names are saved with the keyframes to the JSON form.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    [FEventAttribute(typeof(StoryActor), typeof(FKeyFrameTrack), "材质控制/贴图偏移 (关键帧)", 43)]
    public class FActorShaderTextureOffsetEvent : FSimpleKeyFrameEvent<FKeyFrameVector2, Vector2>, IActorShaderEvent<Vector2>
    {
        [SerializeField]
        private string _MatieralName = string.Empty;
        [SerializeField]
        private string _propertyName = string.Empty;

        private Material _theMaterial = null;

        /// <summary>
        /// (0,0) until OnSaveInitState reads the material, so a restore before any save writes a
        /// zero offset.
        /// </summary>
        private Vector2 initOffset = Vector2.zero;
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
            get { return this._MatieralName; }
            set
            {
                if (this._MatieralName != value)
                {
                    this._MatieralName = value;
                    // Clearing the cache makes the next TheMaterial access look up the material
                    // under the new name.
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

        public Vector2 GetMaterialProperty()
        {
            // The guard uses HasProperty rather than an empty-name check. Any name the shader does
            // not expose, empty or not, yields (0,0).
            if (this.TheMaterial == null || !this.TheMaterial.HasProperty(this.PropertyName)) return Vector2.zero;
            return this.TheMaterial.GetTextureOffset(this.PropertyName);
        }

        public void SetMaterialProperty(Vector2 propValue)
        {
            // Writes are skipped for the same cases, so a missing property is never written.
            if (this.TheMaterial != null && this.TheMaterial.HasProperty(this.PropertyName))
            {
                this.TheMaterial.SetTextureOffset(this.PropertyName, propValue);
            }

        }

        protected override void OnSaveInitState()
        {
            this.initOffset = this.GetMaterialProperty();
        }

        protected override void OnRestoreInitState()
        {
            this.SetMaterialProperty(this.initOffset);
        }

        protected override void SetDefaultValues()
        {
            base.SetDefaultValues();
            base.TriggerOnSkip = true;
        }

        protected override void OnFinish()
        {
            // Reverting on finish means the final keyframe's offset does not stay on the material
            // after the event ends.
            this.SetMaterialProperty(this.initOffset);
        }

        public override void RecordKeyFrame()
        {
            var val = this.GetMaterialProperty();

            this.RecordKeyFrame(val);
        }

        protected override Vector2 OnGetValueAt(float frame, FKeyFrameVector2 leftKeyFrame, FKeyFrameVector2 rightKeyFrame)
        {
            var timePercent = GetEasingPercent(frame, leftKeyFrame, rightKeyFrame);

            // Vector2.Lerp clamps progress and blends per axis. (0,0) to (1,0.5) at 0.5 gives
            // (0.5,0.25).
            return Vector2.Lerp(leftKeyFrame.Value, rightKeyFrame.Value, timePercent);
        }

        protected override void OnUpdateUsingValue(Vector2 value)
        {
            this.SetMaterialProperty(value);
        }

        protected override System.Type OnGetJsonEventType()
        {
            return typeof(JsonActorShaderTextureOffsetEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);
            var jsonEvent = target as JsonActorShaderTextureOffsetEvent;
            jsonEvent.MaterialName = this.MaterialName;
            jsonEvent.PropertyName = this.PropertyName;

            for (int i = 0; i < this.KeyFrames.Count; i++)
            {
                jsonEvent.KeyFrames.Add(new JsonKeyFrameV2(this.KeyFrames[i]));
            }
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);
            var jsonEvent = source as JsonActorShaderTextureOffsetEvent;
            this.MaterialName = jsonEvent.MaterialName;
            this.PropertyName = jsonEvent.PropertyName;

            for (int i = 0; i < jsonEvent.KeyFrames.Count; i++)
            {
                // Keyframes are added after the names are set, in their stored order.
                this.OnAddKeyFrameAt(jsonEvent.KeyFrames[i].Frame, jsonEvent.KeyFrames[i].Value, jsonEvent.KeyFrames[i].EasingType);
            }
        }
    }
}
