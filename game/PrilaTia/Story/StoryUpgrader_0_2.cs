using System;

namespace PrilaTia.Story
{
    class StoryUpgrader_0_2 : IStoryUpgrader
    {
        /// <summary>
        /// Files older than 0.2 are upgraded by this step.
        /// </summary>
        private System.Version _version = new System.Version("0.2.0.0");

        public System.Version UpgraderVersion
        {
            get
            {
                return _version;
            }
        }

        /// <summary>
        /// Renames by plain text across the whole file, not only type fields. The rename on the
        /// line below has no namespace prefix, so it matches wherever that name appears.
        /// </summary>
        public string Upgrade(string jsonString)
        {
            return jsonString.Replace("PelvaVio.Story.JsonActorPositionEvent", "PelvaVio.Story.JsonActorPositionEvent_v01")
                .Replace("PelvaVio.Story.JsonCameraPositionEvent", "PelvaVio.Story.JsonCameraPositionEvent_v01")
                .Replace("JsonCameraPositionRotationEvent", "JsonCameraPositionRotationEvent_v01")
                .Replace("PelvaVio.Story.JsonEffect", "PelvaVio.Story.JsonRenderEffect")
                .Replace("PelvaVio.Story.FPlaySceneEffectEvent", "PelvaVio.Story.FPlayParticleEvent");
        }
    }
}
