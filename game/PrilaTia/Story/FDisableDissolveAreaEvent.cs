using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Keeps the scene's dissolve areas solid while the event runs: each active one is made solid
    /// and switched off, and switched on again when the event ends or stops.
    /// </summary>
    [FEvent(typeof(StoryEffect), "其它/禁用场景溶解", 33)]
    public class FDisableDissolveAreaEvent : FEvent
    {
        private List<DissolveArea> disabledAreas = new List<DissolveArea>();

        protected override void OnTrigger(float timeSinceTrigger)
        {
            foreach (DissolveArea area in UnityEngine.Object.FindObjectsOfType<DissolveArea>())
            {
                if (area.enabled)
                {
                    area.ToSolidNow();
                    area.enabled = false;
                    disabledAreas.Add(area);
                }
            }
        }

        protected override void OnFinish()
        {
            EnableAreas();
        }

        protected override void OnStop()
        {
            EnableAreas();
        }

        private void EnableAreas()
        {
            for (int i = 0; i < disabledAreas.Count; i++)
            {
                if (disabledAreas[i] != null)
                {
                    disabledAreas[i].enabled = true;
                }
            }
            disabledAreas.Clear();
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonDisableDissolveAreaEvent);
        }
    }
}
