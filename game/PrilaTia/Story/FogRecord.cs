using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// The scene fog, kept across a story that changes it. While it is kept the scene's fog areas
    /// are paused, so they do not blend the fog back as the hero moves; they resume after the fog
    /// is restored.
    /// </summary>
    internal class FogRecord : BaseRecord
    {
        private FFogParam origin;
        private List<FogArea> pausedAreas = new List<FogArea>();

        public override bool CheckNeedSave(MUStory story)
        {
            return story.CheckHasEvent(typeof(FFogEvent), typeof(StoryEffect));
        }

        protected override bool OnSave()
        {
            if (MUInstance.LightEffect == null)
            {
                return false;
            }
            origin = FFogParam.Create();
            pausedAreas.Clear();
            foreach (FogArea area in Object.FindObjectsOfType<FogArea>())
            {
                if (area.enabled)
                {
                    area.enabled = false;
                    pausedAreas.Add(area);
                }
            }
            return true;
        }

        protected override void OnResume()
        {
            origin.Apply();
            for (int i = 0; i < pausedAreas.Count; i++)
            {
                if (pausedAreas[i] != null)
                {
                    pausedAreas[i].enabled = true;
                }
            }
            pausedAreas.Clear();
        }
    }
}
