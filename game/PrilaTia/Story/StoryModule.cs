/*
 * Runs story playback as a static state machine. PlayStory turns a config name into a .story.json
 * asset, builds an MUStory from the preload cache or an async load, and waits for the story's
 * ResourceLoaded event. PlayLoadedStory then runs an in-transition, after which the managers are
 * prepared and the story plays. Its Finished event leads to StoryFinishedImpl, which tears down
 * and starts the out-transition. PlayingStory, the loading flag and the pending skip and abort
 * flags are shared by all these steps. Update times out stuck loads and ages the cache. Initialize
 * must run before PlayStory, since PlayStory calls ClientProxy at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using fastJSON;
using MUEngine;
using UnityEngine;
using Object = UnityEngine.Object;

namespace PrilaTia.Story
{
    /// <summary>
    /// 剧情模块
    /// </summary>
    public static class StoryModule
    {
        public static IStoryClientProxy ClientProxy { get; private set; }
        public static IStoryEditorProxy EditorProxy { get; private set; }

        public static readonly Version Version = new Version("1.0.1.0");

        /// <summary>
        /// 当前运行的剧情
        /// </summary>
        public static MUStory PlayingStory { get; private set; }

        /// <summary>
        /// 当前运行剧情的ID，如果没有剧情在运行，返回0
        /// </summary>
        public static int PlayingStorySN
        {
            // Returns 0 when idle, so a story whose ID is 0 reads the same as no story.
            get { return PlayingStory != null ? PlayingStory.ID : 0; }
        }

        private static bool _isLoading = false;

        public static bool IsLoading
        {
            // Whenever PlayingStory is set, this always reads false, even if _isLoading was left
            // true. PlayStory's first check then falls through to the IsPlaying check.
            get { return PlayingStory != null ? false : _isLoading; }
            set { _isLoading = value; }
        }

        public static bool IsPlaying
        {
            get
            {
                if (PlayingStory != null && PlayingStory.IsPlaying)
                    return true;
                return false;
            }
        }

        public static bool IsEdittingStory
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// True between PrePlayStory and AfterPlayStory. It makes each of them run at most once per
        /// story even if reached twice.
        /// </summary>
        public static bool HasPrePlayExecuted { get; private set; }

        /// <summary>
        /// Seconds spent loading; once this passes 30 s, Update clears IsLoading and any skip or abort
        /// waiting for the load.
        /// </summary>
        static float loadingTimeSpan = 0;
        /// <summary>
        /// Skip or abort requests that arrive while loading, before PlayingStory is set. Abort wins
        /// when both are set. Both are cleared when loading fails, times out, or hands off to the
        /// started story.
        /// </summary>
        static bool isWaitingForSkip = false;
        static bool isWaitingForAbort = false;

        static List<IStorySubManager> subManagerList = new List<IStorySubManager>();

        /// <summary>
        /// Preloaded JsonStory objects keyed by asset name, such as intro.story.json. PlayStory
        /// removes an entry when it uses it, and Update drops entries whose Lifespan reaches 60.
        /// </summary>
        static Dictionary<string, CachedJsonStory> cachedStory = new Dictionary<string, CachedJsonStory>();
        /// <summary>
        /// Seconds since the last cache aging pass. Update resets it to 0 each time it passes 10.
        /// </summary>
        static float cachPollingTimeCount = 0;

        /// <summary>
        /// 暗线播放开始事件
        /// </summary>
        public static event EventHandler<StoryPlaybackEventArgs> PlayStarted;

        /// <summary>
        /// 暗线播放结束事件
        /// </summary>
        public static event EventHandler<StoryPlaybackEventArgs> PlayFinished;


        /// <summary>
        /// 初始化剧情模块
        /// </summary>
        /// <param name="clientProxy"></param>
        public static void Initialize(IStoryClientProxy clientProxy)
        {
            ClientProxy = clientProxy;
            // Update is private and referenced only here, so the load timeout and cache aging run
            // only as often as the client proxy invokes it.
            ClientProxy.RegisterUpdateAction(Update);
            StoryClassRegistor.Initialize();
        }

        public static void PreloadStoryResource(string storyName)
        {
            if (string.IsNullOrEmpty(storyName)) return;
            // Uses the same name rule as PlayStory, so a later PlayStory finds the cached entry:
            // any directory and extension are dropped and .story.json is appended. The cache check
            // cannot see a load that is still in flight.
            string configAssetName = Path.GetFileNameWithoutExtension(storyName) + ".story.json";
            if (!cachedStory.ContainsKey(configAssetName))
            {
                MURoot.ResMgr.GetAsset(configAssetName, PreloadJsonStoryCallback, LoadPriority.High, ECacheType.MUNone);
            }
        }

        /// <summary>
        /// 加载并播放剧情
        /// </summary>
        /// <param name="config"></param>
        public static void PlayStory(StoryConfig config)
        {
            // A request made while another story is loading or playing is turned away at once. The
            // client gets PlayFinished for the new config with IsSkipped and IsAborted untouched,
            // and nothing is queued.
            if (IsLoading)
            {
                ClientProxy.PlayFinished(config);
                return;
            }
            if (IsPlaying)
            {
                ClientProxy.PlayFinished(config);
                return;
            }
            // loadingTimeSpan restarts here so that the 30 s timeout in Update counts from this
            // request.
            IsLoading = true;
            loadingTimeSpan = 0f;
            ClientProxy.LoadStarted(config.ID);

            // Example: a Name of " Story/intro.story " is trimmed to "Story/intro.story".
            // Path.GetFileNameWithoutExtension then gives "intro", so the asset looked up is
            // "intro.story.json".
            string configAssetName = Path.GetFileNameWithoutExtension(config.Name.TrimStart().TrimEnd()) + ".story.json";
            if (cachedStory.ContainsKey(configAssetName))
            {
                JsonStory jStory = cachedStory[configAssetName].JStory;
                // The entry is removed before unserializing, so each preload serves a single
                // PlayStory. A skip or abort requested meanwhile is not checked here; it stays
                // pending for the transition handler in PlayLoadedStory.
                cachedStory.Remove(configAssetName);
                //创建剧情
                MUStory story = MUStory.Unserialize(jStory, EStoryMode.Game);
                // If unserializing fails, the flags are cleared and the client gets PlayFinished.
                if (story == null)
                {
                    IsLoading = false;
                    isWaitingForAbort = isWaitingForSkip = false;
                    ClientProxy.PlayFinished(config);
                    return;
                }
                // ID and Config are set before LoadResource because PlayLoadedStory and the finish
                // handlers read story.Config for transitions and client callbacks.
                story.ID = config.ID;
                story.Config = config;
                story.ResourceLoaded += StoryResourceLoadedHandler;
                //启动剧情资源加载过程
                story.LoadResource();
            }
            else
            {
                MURoot.ResMgr.GetAsset(configAssetName, (string name, Object obj) =>
                {
                    string content = (obj as TextAsset).text;
                    // The TextAsset is released as soon as its text is copied out; everything
                    // after this works on the string.
                    MURoot.ResMgr.ReleaseAsset(name, obj);

                    // Abort is checked before skip, so a load that saw both requests is reported
                    // as aborted only. Either way no story is built.
                    if (isWaitingForAbort)
                    {
                        IsLoading = false;
                        isWaitingForAbort = isWaitingForSkip = false;
                        config.IsAborted = true;
                        config.IsSkipped = false;
                        ClientProxy.PlayFinished(config);
                        return;
                    }
                    if (isWaitingForSkip)
                    {
                        IsLoading = false;
                        isWaitingForAbort = isWaitingForSkip = false;
                        config.IsSkipped = true;
                        config.IsAborted = false;
                        ClientProxy.PlayFinished(config);
                        return;
                    }

                    //创建剧情
                    MUStory story = MUStory.Unserialize(content, EStoryMode.Game);
                    if (story == null)
                    {
                        IsLoading = false;
                        isWaitingForAbort = isWaitingForSkip = false;
                        ClientProxy.PlayFinished(config);
                        return;
                    }
                    story.ID = config.ID;
                    story.Config = config;
                    story.ResourceLoaded += StoryResourceLoadedHandler;
                    //启动剧情资源加载过程
                    story.LoadResource();
                });
            }
        }

        /// <summary>
        /// 跳过正在运行的剧情
        /// </summary>
        public static void SkipCurrentStory()
        {
            // With a story playing, the skip takes effect now. While loading, it is recorded and
            // applied when the asset arrives or right after the in-transition starts the story.
            // Otherwise the call does nothing.
            if (PlayingStory != null)
                PlayingStory.Skip();
            else if (IsLoading)
            {
                isWaitingForSkip = true;
            }
        }

        /// <summary>
        /// 中断正在运行的剧情（网游专用）
        /// </summary>
        public static void AbortCurrentStory()
        {
            if (PlayingStory != null)
                PlayingStory.Abort();
            else if (IsLoading)
            {
                isWaitingForAbort = true;
            }
        }

        public static void RegisterSubManager(IStorySubManager subManager)
        {
            // Null is ignored but duplicates are not, so a manager added twice gets PrePlayStory
            // and AfterPlayStory twice. UnregisterSubManager removes one occurrence per call.
            if (subManager != null)
                subManagerList.Add(subManager);
        }

        public static void UnregisterSubManager(IStorySubManager subManager)
        {
            subManagerList.Remove(subManager);
        }

        public static void EditorPlayStory(MUStory story)
        {
        }

        public static void EditorPrePlay(MUStory story)
        {
        }

        public static void EditorAfterPlay(MUStory story)
        {
        }

        static void InitializeEditorProxy()
        {
            // Only the first type carrying StoryEditorProxyAttribute is instantiated. With none
            // found, EditorProxy keeps its current value. A type that does not implement
            // IStoryEditorProxy yields null through the as cast.
            var types = MUUtility.GetAllTypesWithAttribute(typeof(StoryEditorProxyAttribute));
            if (types.Count > 0)
            {
                EditorProxy = Activator.CreateInstance(types[0]) as IStoryEditorProxy;
            }
        }

        #region 事件处理器

        static void Update()
        {
             // IsLoading reads false once PlayingStory is set, so only the time before hand-off
             // counts toward the timeout.
             if (IsLoading)
            {
                loadingTimeSpan += Time.deltaTime;
                // Example: at a steady 60 frames per second, loadingTimeSpan passes 30 after about
                // 1800 frames. At that point the loading and pending skip and abort flags are
                // cleared.
                if (loadingTimeSpan > 30)
                {
                    IsLoading = false;
                    isWaitingForAbort = isWaitingForSkip = false;
                    loadingTimeSpan = 0;
                }
            }

            cachPollingTimeCount += Time.deltaTime;
            if (cachPollingTimeCount > 10f)
            {
                cachPollingTimeCount = 0f;

                // Expired keys are collected first because removing from a Dictionary while
                // enumerating it throws InvalidOperationException. The list is created only if
                // something expires.
                List<string> needToRemove = null;
                foreach(var pair in cachedStory)
                {
                    // Each pass adds a flat 10 rather than the exact elapsed time, which is
                    // slightly more than 10. An entry starting at Lifespan 0 is dropped on its
                    // sixth pass, a little over 60 s after it was cached.
                    pair.Value.Lifespan += 10f;
                    if (pair.Value.Lifespan >= 60f)
                    {
                        if (needToRemove == null)
                            needToRemove = new List<string>();
                        needToRemove.Add(pair.Key);
                    }
                }
                if (needToRemove != null)
                {
                    for (int i = 0; i < needToRemove.Count; i++)
                        cachedStory.Remove(needToRemove[i]);
                }
            }
        }

        static void PreloadJsonStoryCallback(string assetName, Object obj)
        {
            string content = (obj as TextAsset).text;
            MURoot.ResMgr.ReleaseAsset(assetName, obj);

            // If parsing or PreloadResource throws, the exception is swallowed and nothing is
            // cached, so PlayStory later loads the asset itself. A successful load overwrites any
            // entry under the same name.
            try
            {
                JsonStory jStory = SerializeService.Unserialize(content);
                jStory.PreloadResource();
                CachedJsonStory cachedJStory = new CachedJsonStory(jStory);           
                cachedStory[assetName] = cachedJStory;
            }
            catch(Exception)
            {
            }
        }


        static void PrePlayStory(MUStory story)
        {
            // Calls go in this order: camera, effect, audio and UI managers, then registered sub
            // managers in registration order, then the client proxy. AfterPlayStory calls them in
            // the same order, not reversed.
            if (HasPrePlayExecuted) return;

            StoryCameraManager.Instance.PrePlayStory(story);
            StoryEffectManager.Instance.PrePlayStory(story);
            StoryAudioManager.Instance.PrePlayStory(story);
            StoryUIManager.Instance.PrePlayStory(story);

            for (int i = 0; i < subManagerList.Count; i++)
            {
                subManagerList[i].PrePlayStory(story);
            }

            ClientProxy.PrePlayStarted(story);

            HasPrePlayExecuted = true;
        }

        static void PlayLoadedStory(MUStory story)
        {
            // A null story, or one arriving while another is playing, only clears the loading and
            // pending flags. PlayingStory stays as it was and no transition starts.
            if (story == null)
            {
                IsLoading = false;
                isWaitingForSkip = false;
                isWaitingForAbort = false;
                return;
            }
            if (IsPlaying)
            {
                IsLoading = false;
                isWaitingForSkip = false;
                isWaitingForAbort = false;
                return;
            }
            IsLoading = false;
            // PlayingStory is set before the in-transition, so from here on IsLoading reads false
            // and skip or abort calls go straight to the story.
            PlayingStory = story;
            story.Finished += new EventHandler(StoryFinishedHandler);

            // TransitionInEffect is cast to ECameraCutToEffect. The story starts only inside this
            // transition's Finished handler below.
            var trans = StoryTransition.Create(true, (ECameraCutToEffect)story.Config.TransitionInEffect);
            trans.Finished += (sender, args) =>
            {
                PrePlayStory(story);
                story.PlayAll();
                // Pending requests are applied after PlayAll so that Skip or Abort acts on a
                // running story. Abort takes precedence, and both flags are cleared either way.
                if (isWaitingForAbort)
                {
                    isWaitingForAbort = false;
                    isWaitingForSkip = false;
                    story.Abort();
                }
                else if (isWaitingForSkip)
                {
                    isWaitingForAbort = false;
                    isWaitingForSkip = false;
                    story.Skip();
                }

                // PlayStarted is deferred to the next frame through the client proxy. The static
                // event is raised with a null sender.
                ClientProxy.AddNextFrameExecuteAction(() =>
                {
                    ClientProxy.PlayStarted(story);
                    if (PlayStarted != null)
                        PlayStarted(null, new StoryPlaybackEventArgs(story));
                });
            };

            // The client receives FadeInStarted before the transition starts; the transition runs
            // for TransitionInTime with no delay.
            ClientProxy.FadeInStarted(story);
            trans.StartTransit(story.Config.TransitionInTime, 0);
        }

        static void AfterPlayStory(MUStory story)
        {
            // Guarded by the flag that PrePlayStory sets, so a story that finishes without having
            // gone through PrePlayStory skips manager teardown.
            if (!HasPrePlayExecuted) return;

            StoryCameraManager.Instance.AfterPlayStory(story);
            StoryEffectManager.Instance.AfterPlayStory(story);
            StoryAudioManager.Instance.AfterPlayStory(story);
            StoryUIManager.Instance.AfterPlayStory(story);

            for (int i = 0; i < subManagerList.Count; i++)
            {
                subManagerList[i].AfterPlayStory(story);
            }
            ClientProxy.PrePlayFinished(story);

            // StoryFinishedImpl calls this while PlayingStory is still set, so the Mode check sees
            // the finishing story. Temporary terrain is cleared only in Game mode.
            if (PlayingStory != null && PlayingStory.Mode == EStoryMode.Game)
            {
                MURoot.Scene.ClearTempTerrain();
            }
            HasPrePlayExecuted = false;
        }

        #endregion


        #region 剧情消息事件处理

        /// <summary>
        /// Unsubscribes before playing, so a repeated ResourceLoaded from the same story cannot
        /// start playback a second time.
        /// </summary>
        static void StoryResourceLoadedHandler(object sender, StoryResourceLoadedEventArgs args)
        {
            (sender as MUStory).ResourceLoaded -= StoryResourceLoadedHandler;

            MUStory story = sender as MUStory;
            PlayLoadedStory(story);
        }

        static void StoryFinishedHandler(object sender, EventArgs e)
        {

            MUStory story = sender as MUStory;
            story.Finished -= StoryFinishedHandler;

            // For a crossfade out with a positive duration, the screen is captured before teardown
            // and StoryFinishedImpl runs in the capture callback. Otherwise it runs at once.
            if (story.Config.TransitionOutEffect == (int)ECameraCutToEffect.Crossfade && 
                story.Config.TransitionOutTime > 0)
            {
                StoryUIManager.TransitionMask.CaptureScreenshot(() =>
                {
                    StoryFinishedImpl(story);
                });
            }
            else
            {
                StoryFinishedImpl(story);
            }
        }

        private static void StoryFinishedImpl(MUStory story)
        {
            // Managers tear down while PlayingStory is still set. PlayingStory and loading are
            // then cleared before PlayFinished fires, so listeners and the client can start a new
            // story immediately. The out-transition starts last.
            AfterPlayStory(story);

            PlayingStory = null;
            IsLoading = false;

            if (PlayFinished != null)
                PlayFinished(null, new StoryPlaybackEventArgs(story));

            ClientProxy.PlayFinished(story.Config);
            // TransitionOutEffect is cast to ECameraCutToEffect, and the transition runs for
            // TransitionOutTime after TransitionOutDelayTime. Nothing here waits for it to finish.
            var trans = StoryTransition.Create(false, (ECameraCutToEffect)story.Config.TransitionOutEffect);
            trans.StartTransit(story.Config.TransitionOutTime, story.Config.TransitionOutDelayTime);      
        }

        #endregion

    }
}
