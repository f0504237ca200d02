using System.Collections.Generic;
using UnityEngine;

namespace MUEngine
{
    /// <summary>
    /// The cameras that draw models and effects into textures for the UI (Render2DRes). Their
    /// post effects (the scripts on a camera's object) follow one switch: on at the higher
    /// qualities, off at the lower ones; a camera added later gets the switch's state.
    /// </summary>
    public class Render2DCameraMgr
    {
        static Render2DCameraMgr instance;
        public static Render2DCameraMgr Instance { get { return instance ?? (instance = new Render2DCameraMgr()); } }

        readonly List<Camera> cameras = new List<Camera>();
        bool postEffectActive = true;

        internal void Add(Camera cam)
        {
            cameras.Add(cam);
            Apply(cam);
        }

        internal void Remove(Camera cam)
        {
            cameras.Remove(cam);
        }

        public void SetAllCameraPostEffectActive(bool active)
        {
            postEffectActive = active;
            cameras.RemoveAll(c => c == null);
            foreach (Camera cam in cameras)
                Apply(cam);
        }

        void Apply(Camera cam)
        {
            foreach (MonoBehaviour effect in cam.GetComponents<MonoBehaviour>())
                effect.enabled = postEffectActive;
        }
    }
}
