/*
 * Effect record for the game's sun light. It saves rotation, color and intensity only when the
 * story has sun-light events on effect components. If no sun light exists at save time, nothing is
 * recorded and nothing is restored.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    internal class SunLightRecord : BaseRecord
    {
        public override bool CheckNeedSave(MUStory story)
        {
            return story.CheckHasEvent(typeof(FSunLightEvent), typeof(StoryEffect));
        }

        Color originColor;
        Quaternion originRotation;
        float originIntensity;

        protected override bool OnSave()
        {
            Light gameSunLight = MUInstance.SunLight;
            if (gameSunLight == null)
            {
                return false;
            }
            originRotation = gameSunLight.transform.rotation;
            originColor = gameSunLight.color;
            originIntensity = gameSunLight.intensity;
            return true;
        }
        /// <summary>
        /// The values are restored only if a sun light exists at resume time. The one read here may
        /// differ from the one saved if the scene changed.
        /// </summary>
        protected override void OnResume()
        {
            Light gameSunLight = MUInstance.SunLight;
            if (gameSunLight != null)
            {
                gameSunLight.transform.rotation = originRotation;
                gameSunLight.color = originColor;
                gameSunLight.intensity = originIntensity;
            }
        }
    }
}
