using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Activates the scene objects that have the tag, then restores each one's own earlier active
    /// state on stop or finish.
    /// </summary>
    [FEvent(typeof(StoryEffect), "其它/显示场景物体", 31)]
    public class FShowSceneObjectEvent : FEvent
    {
        [SerializeField]
        private string _sceneObjectTag = "Default";

        private Dictionary<StorySceneObjectMarker, bool> initStates = new Dictionary<StorySceneObjectMarker, bool>();
        private List<StorySceneObjectMarker> allEffectedObjs = new List<StorySceneObjectMarker>();

        public string SceneObjectTag
        {
            get { return _sceneObjectTag; }
            set { _sceneObjectTag = value; }
        }

        public override string Text
        {
            get { return string.Format("显示 [{0}]", SceneObjectTag); }
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            // States are captured at trigger time, so a restore brings back the state the objects
            // had just before this event.
            SaveInitVisibility();

            for (int i = 0; i < allEffectedObjs.Count; i++)
            {
                allEffectedObjs[i].gameObject.SetActive(true);
            }
        }

        protected override void OnStop()
        {
            RestoreVisibility();
        }

        protected override void OnFinish()
        {
            RestoreVisibility();
        }

        private void SaveInitVisibility()
        {
            // Clearing here means a second trigger records fresh states instead of mixing in older
            // ones.
            initStates.Clear();
            allEffectedObjs.Clear();

            var allSceneObjs = StoryEffectManager.Instance.AllStorySceneObjects;
            for (int i = 0; i < allSceneObjs.Count; i++)
            {
                var sceneObj = allSceneObjs[i];
                if (string.IsNullOrEmpty(SceneObjectTag) || SceneObjectTag == sceneObj.StoryTag)
                {
                    allEffectedObjs.Add(sceneObj);
                    // activeSelf is saved so that objects which were hidden before go back to
                    // hidden afterwards.
                    initStates[sceneObj] = sceneObj.gameObject.activeSelf;
                }
            }
        }

        /// <summary>
        /// This does nothing if the event never triggered, because the lists are still empty.
        /// </summary>
        private void RestoreVisibility()
        {
            for (int i = 0; i < allEffectedObjs.Count; i++)
            {
                var sceneObj = allEffectedObjs[i];
                sceneObj.gameObject.SetActive(initStates[sceneObj]);
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonShowSceneObjectEvent);
        }

        protected override void OnSetValueToJsonEvnet(JsonEvent target)
        {
            base.OnSetValueToJsonEvnet(target);

            JsonShowSceneObjectEvent targetJE = target as JsonShowSceneObjectEvent;
            targetJE.SceneObjectTag = SceneObjectTag;
        }

        protected override void OnGetValueFromJsonEvent(JsonEvent source)
        {
            base.OnGetValueFromJsonEvent(source);

            JsonShowSceneObjectEvent sourceJE = source as JsonShowSceneObjectEvent;
            SceneObjectTag = sourceJE.SceneObjectTag;
        }
    }
}
