/*
 * Connects the generic story module to this game's client. A single instance, created in the
 * static constructor, answers the module's IStoryClientProxy queries: quality level, UI camera,
 * hero entity, configs, JSON parsing, type lookup and the preload list. It forwards the load,
 * pre-play, play and finish callbacks to StoryCS2Lua so Lua sees each stage. Actions registered
 * through RegisterUpdateAction are kept in a list that Update runs in registration order.
 * EnableInCurrentState accepts only the NORMAL state. PrePlayFinished clears depth of field, the
 * dialog cache and camera smoothing before it notifies Lua.
 */
using System;
using System.Collections.Generic;
using MUEngine;
using UnityEngine;
using LuaInterface;
using MUCore;
using fastJSON;
using PelvaVio.Events;
using PrilaTia;
using PrilaTia.Story;

namespace PelvaVio.Story
{

    /// <summary>
    /// Represents the proxy class for client code and story module.
    /// </summary>
    public class StoryClientProxy : PrilaTia, IStoryClientProxy
    {
        #region Define Proxy

        public static StoryClientProxy Instance { get; private set; }

        /// <summary>
        /// Resource names the story module can fetch ahead of play. GetPreloadResourceList returns
        /// this same list object, so entries added through that result show up here too.
        /// </summary>
        private static List<string> preloadResList;

        static StoryClientProxy()
        {
            preloadResList = new List<string> {
                "UI-MainShipin.prefab",
                //舞台效果资源
                "shangdiban.png",
                "juqing-anjiao.png"
            };
            // Instance is assigned only after the list is filled, so the list exists before any
            // caller can reach the proxy.
            Instance = new StoryClientProxy();
        }
        /// <summary>
        /// Actions run on every Update call. Nothing in this class removes entries, and null is
        /// rejected when an action is registered.
        /// </summary>
        private List<Action> updateActions = new List<Action>();
        #endregion

        #region IStoryClientProxy Interface

        bool IStoryClientProxy.IsHighQuality
        {
            get
            {
                var qualityType = MURoot.MUQualityMgr.CurQualityType();
                // Compares the enum's integer values, so Type_SuperHigh and every quality type
                // numbered above it count as high quality.
                return (int)qualityType >= (int)MUEngine.QualityType.Type_SuperHigh;
            }
        }

        int IStoryClientProxy.MaskUILayer
        {
            get { return 400; }      // 比技能UI层级（300）高,遮挡住技能特效
        }

        void IStoryClientProxy.RegisterUpdateAction(Action updateAction)
        {
            if (updateAction == null)
                return;

            updateActions.Add(updateAction);
        }

        void IStoryClientProxy.AddNextFrameExecuteAction(Action nfAction)
        {
            if (nfAction == null)
                return;

            // This adds to a multicast delegate, so adding the same action twice subscribes it
            // twice.
            Common.NextFrameExecute += nfAction;
        }

        StoryConfig IStoryClientProxy.CreateDefaultConfig()
        {
            return SDStoryConfig.CreateDefault();
        }

        StoryConfig IStoryClientProxy.GetStoryConfig(string name)
        {
            return StoryCS2Lua.GetConfigByName(name);
        }

        string IStoryClientProxy.GetDefaultFontName()
        {
            return "Chinese_1.ttf";
        }

        Camera IStoryClientProxy.GetUICamera()
        {
            return GameUIComponent.UICamera;
        }

        MUActorEntity IStoryClientProxy.GetHero()
        {
            return StoryCS2Lua.GetHeroActorEntity();
        }

        T IStoryClientProxy.UnserializeJson<T>(string jsonString)
        {
            return JSON.ToObject<T>(jsonString);
        }

        Type IStoryClientProxy.GetTypeByName(string typeName)
        {
            // Type.GetType with a name that is not assembly-qualified searches only the calling
            // assembly and mscorlib. It returns null when nothing matches.
            return Type.GetType(typeName);
        }

        List<string> IStoryClientProxy.GetPreloadResourceList()
        {
            return preloadResList;
        }

        void IStoryClientProxy.LoadStarted(int storyID)
        {
            StoryCS2Lua.OnLoadStarted(storyID);
        }

        void IStoryClientProxy.FadeInStarted(MUStory story)
        {
            //// Nothing here
        }

        void IStoryClientProxy.PrePlayStarted(MUStory story)
        {
            StoryCS2Lua.OnPrePlayStarted(story.Config);
        }

        void IStoryClientProxy.PlayStarted(MUStory story)
        {
            StoryCS2Lua.OnPlayStarted(story.Config);
        }

        void IStoryClientProxy.PrePlayFinished(MUStory story)
        {
            // 关闭景深特效
            FAdvancedDofEvent.RemoveScript();

            // 清空对话框
            var dialogUI = StoryUIManager.Instance.GetSingleton<StoryDialogUI>(false);
            // Clearing is skipped when the lookup yields no dialog UI.
            if (dialogUI != null)
            {
                dialogUI.ClearCache();
            }

            // 清空相机震动
            MURoot.MUCamera.InterruptSmooth();

            // Lua is told last, after depth of field, the dialog cache and camera shake have been
            // cleared.
            StoryCS2Lua.OnPrePlayFinished(story.Config);
        }

        void IStoryClientProxy.PlayFinished(StoryConfig config)
        {
            StoryCS2Lua.OnPlayFinished(config);
        }

        #endregion

        #region PrilaTia Interface

        public override void Update()
        {
            // The loop reads Count on every pass, so an action registered during Update still runs
            // in the same frame.
            for (int i = 0; i < updateActions.Count; i++)
            {
                updateActions[i].Invoke();
            }
        }

        protected override bool EnableInCurrentState(States currentState)
        {
            return currentState == States.NORMAL;
        }

        #endregion

    }

}
