/*
 * Holds one playable story on its own GameObject: a list of StoryComponent objects and an ordered
 * list of FSequence segments, each linked back to the story through SetStory. Unserialize builds
 * the story from JsonStory data, and Serialize writes it back. LoadResource starts component
 * loading and two preloaders; Update then polls every frame until all of them report done or three
 * seconds pass, and raises ResourceLoaded. PlayAll runs PrePlay on enabled components and plays
 * the sequences one after another through their finished callbacks. When no sequence remains,
 * FinishPlaying runs AfterPlay, raises Finished and destroys the GameObject.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using PrilaTia.Common;

namespace PrilaTia.Story
{
	[Serializable]
	public class MUStory : MonoBehaviour
	{
		#region Public Fields

		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public Version Version { get; set; }

		/// <summary>
		/// Reading falls back to a default config from the client proxy when none is set, so
		/// assigning null makes the next read create a fresh default.
		/// </summary>
		public StoryConfig Config
		{
			get
			{
				if (_config == null)
				{
					_config = StoryModule.ClientProxy.CreateDefaultConfig();
				}

				return _config;
			}

			set
			{
				if (_config != value)
				{
					_config = value;
					// Dropping the parsed parameter cache makes GetDynamicParam re-read
					// PlaybackParams from the new config; assigning the same instance keeps the
					// cache.
					playbackParams = null;
				}
			}
		}

		public const string DefaultName = "NewStory";

		/// <summary>
		/// True from the moment PlayNextSequence assigns a sequence until FinishPlaying clears it.
		/// </summary>
		public bool IsPlaying
		{
			get { return PlayingSequence != null; }
		}

		/// <summary>
		/// Pairs PrePlay with AfterPlay: it is set once PrePlay has run and cleared by AfterPlay,
		/// so each pass runs at most once per playback.
		/// </summary>
		public bool HasPrePlayExecuted { get; private set; }

		public FSequence PlayingSequence { get; private set; }

		/// <summary>
		/// Set only by Unserialize; stories made with CreateStory keep the default value.
		/// </summary>
		public EStoryMode Mode { get; private set; }

		/// <summary>
		/// Raised by FinishPlaying after AfterPlay and before the GameObject is destroyed, so
		/// handlers can still read the story.
		/// </summary>
		public event EventHandler Finished;
		/// <summary>
		/// Raised once per LoadResource call, when loading completes or times out; the args report
		/// success as false only on timeout.
		/// </summary>
		public event EventHandler<StoryResourceLoadedEventArgs> ResourceLoaded;

		public string LocalFilePath { get; set; }

		#endregion

		#region Editor Profiles

		/// <summary>
		/// Returns a new array each call, which lets callers add or remove components while
		/// iterating it, as MergeOtherStory and AppendOtherStory do.
		/// </summary>
		public StoryComponent[] AllComponents
		{
			get { return allStoryComponents.ToArray(); }
		}

		/// <summary>
		/// The segment that PlayNextSequence starts first and whose events LoadResource preloads;
		/// null when the story has no sequences.
		/// </summary>
		public FSequence FirstSequence
		{
			get
			{
				if (allSequences.Count > 0)
				{
					return allSequences[0];
				}

				return null;
			}
		}

		public FSequence[] AllSequences
		{
			get
			{
				return allSequences.ToArray();
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// 创建默认的一段剧情以及默认的剧情片段
		/// </summary>
		/// <param name="name">剧情名称，如果不传则命名为<see cref="MUStory.DefaultName"/></param>
		/// <returns>默认的剧情对象</returns>
		public static MUStory CreateStory(string name = null)
		{
			// Assigning the component's name renames this new GameObject, so it ends up as the
			// given name or DefaultName.
			MUStory story = new GameObject("Story").AddComponent<MUStory>();
			story.name = name ?? DefaultName;
			story.Version = StoryModule.Version.Clone() as Version;

			//默认创建一段剧情片段
			FSequence sequence = FSequence.CreateSequence("MainSequence");
			// Every new story starts with exactly one sequence, which is the shape MergeOtherStory
			// and AppendOtherStory require.
			story.AddSequence(sequence);

			return story;
		}

		/// <summary>
		/// 向剧情添加一段剧情片段
		/// </summary>
		/// <param name="sequence">剧情片段</param>
		public void AddSequence(FSequence sequence)
		{
			// Adding a sequence that is already present does nothing, and SetStory is not called
			// again.
			if (!allSequences.Contains(sequence))
			{
				allSequences.Add(sequence);
				sequence.SetStory(this);
			}
		}

		/// <summary>
		/// 向剧情移除一段剧情片段
		/// </summary>
		/// <param name="sequence">剧情片段</param>
		public void RemoveSequence(FSequence sequence)
		{
			// Removing a sequence that is not in the list does nothing; otherwise the sequence is
			// detached through SetStory(null).
			int index = allSequences.IndexOf(sequence);
			if (index >= 0)
			{
				allSequences.RemoveAt(index);
				sequence.SetStory(null);
			}
		}

		/// <summary>
		/// 向剧情中添加对象
		/// </summary>
		/// <param name="component"></param>
		public void AddStoryComponent(StoryComponent component)
		{
			// Duplicates are ignored; only the first add links the component to this story.
			if (!allStoryComponents.Contains(component))
			{
				allStoryComponents.Add(component);
				component.SetStory(this);
			}
		}

		/// <summary>
		/// 根据ComponentID获取剧情对象
		/// </summary>
		/// <param name="componentID">对象ID</param>
		/// <returns></returns>
		public StoryComponent GetStoryComponent(int componentID)
		{
			// Linear scan in list order; if two components share an ID, the first one wins, and
			// null is returned when there is no match.
			for (int i = 0; i < allStoryComponents.Count; i++)
			{
				if (allStoryComponents[i].ID == componentID)
				{
					return allStoryComponents[i];
				}
			}

			return null;
		}

		/// <summary>
		/// 从剧情中移除对象
		/// </summary>
		/// <param name="component"></param>
		public void RemoveStoryComponent(StoryComponent component)
		{
			// Removing a component that is not present does nothing; otherwise the component's
			// story link is cleared.
			int index = allStoryComponents.IndexOf(component);
			if (index >= 0)
			{
				allStoryComponents.RemoveAt(index);
				component.SetStory(null);
			}
		}

		/// <summary>
		/// 合并其他剧情的第0剧情片段
		/// </summary>
		/// <param name="otherStory">其他剧情</param>
		public void MergeOtherStory(MUStory otherStory)
		{
			// Overlays the other story onto this one: both must have exactly one sequence,
			// otherwise the call returns without changing anything.
			if (allSequences.Count != 1 || otherStory == null || otherStory.AllSequences.Length != 1)
			{
				return;
			}

			//先合并角色列表
			foreach (StoryComponent component in otherStory.AllComponents)
			{
				otherStory.RemoveStoryComponent(component);
				component.name = string.Format("{0} [{1}]", component.name, otherStory.name);
				AddStoryComponent(component);
			}

			//再合并时间轴列表
			FSequence sequence = allSequences[0];
			FSequence otherSequence = otherStory.AllSequences[0];

			//合并时间
			if (sequence.LengthTime < otherSequence.LengthTime)
			{
				sequence.LengthTime = otherSequence.LengthTime;
			}

			//合并Container
			List<FContainer> allOtherContainers = StoryUtility.GetAllContainers(otherSequence);
			for (int i = 0; i < allOtherContainers.Count; i++)
			{
				FContainer container = allOtherContainers[i];
				otherSequence.Remove(container);
				container.name = string.Format("{0} [{1}]", container.name, otherStory.name);
				sequence.Add(container);
			}
		}

		/// <summary>
		/// 添加其他剧情的第0剧情片段
		/// </summary>
		/// <param name="otherStory">其他剧情</param>
		public void AppendOtherStory(MUStory otherStory)
		{
			// Unlike MergeOtherStory, this places the other story after this one; the same
			// one-sequence rule applies, and a mismatch returns without changes.
			if (allSequences.Count != 1 || otherStory == null || otherStory.AllSequences.Length != 1)
			{
				return;
			}

			//先合并角色列表
			foreach (StoryComponent component in otherStory.AllComponents)
			{
				otherStory.RemoveStoryComponent(component);
				component.name = string.Format("{0} [{1}]", component.name, otherStory.name);
				AddStoryComponent(component);
			}

			//再合并时间轴列表
			FSequence sequence = allSequences[0];
			FSequence otherSequence = otherStory.AllSequences[0];
			//记录当前剧情长度，用于合并
			int story1Length = sequence.Length;
			//合并时间
			sequence.LengthTime += otherSequence.LengthTime;

			//合并Container
			List<FContainer> allOtherContainers = StoryUtility.GetAllContainers(otherSequence);
			//先合并Event
			List<FEvent> allOtherEvents = StoryUtility.GetAllEvents(otherSequence);
			// Before this loop, the frame length of this sequence was recorded before LengthTime
			// was extended, and the other sequence's events were collected while their containers
			// still belonged to it.
			for (int i = 0; i < allOtherContainers.Count; i++)
			{
				FContainer container = allOtherContainers[i];
				otherSequence.Remove(container);
				container.name = string.Format("{0} [{1}]", container.name, otherStory.name);
				sequence.Add(container);
			}

			// Moved events are shifted by the original frame length so they start after this
			// story's own content.
			for (int i = 0; i < allOtherEvents.Count; i++)
			{
				FEvent evt = allOtherEvents[i];
				// With an original length of 300 frames, an event spanning frames 0 to 60 becomes
				// 300 to 360.
				evt.FrameRange = new FrameRange(evt.Start + story1Length, evt.End + story1Length);
			}

		}

		/// <summary>
		/// 获取剧情播放时动态的参数，如果originParam为空或者不能匹配参数，则返回originParam,匹配规则为"参数#ID"
		/// </summary>
		/// <param name="originParam">原始剧本文件中的参数</param>
		/// <returns>真正使用的参数</returns>
		public string GetDynamicParam(string originParam)
		{
			// Builds the index-to-value table from Config.PlaybackParams on first use and reuses
			// it until Config is replaced.
			InitializePlaybackParam();

			if (string.IsNullOrEmpty(originParam))
			{
				return originParam;
			}

			// Only the "text#index" form is resolved; null, empty, a string with no '#' or with
			// several '#', or a non-numeric index is returned unchanged.
			string[] splitArray = originParam.Split('#');
			if (splitArray.Length != 2)
			{
				return originParam;
			}

			int index = 0;
			if (!int.TryParse(splitArray[1], out index))
			{
				return originParam;
			}

			// With PlaybackParams "1#Sword|2#Shield", the input "Item#2" yields "Shield".
			if (playbackParams.ContainsKey(index))
			{
				return playbackParams[index];
			}

			// An index with no entry falls back to the text before '#', so "Item#5" yields "Item",
			// not the original string.
			return splitArray[0];
		}

		#endregion

		#region Internal Methods

		/// <summary>
		/// 播放
		/// </summary>
		internal void PlayAll()
		{
			//播放前处理
			PrePlay();
			//开始播放第一个剧情片段
			PlayNextSequence();
		}

		/// <summary>
		/// 剧情跳过
		/// </summary>
		internal void Skip()
		{
			// The flag is set before the null check so that sequences started later by
			// PlayNextSequence also jump straight to their end.
			Config.IsSkipped = true;
			if (PlayingSequence == null)
			{
				return;
			}

			//跳至剧情结束
			PlayingSequence.SetCurrentTime(PlayingSequence.LengthTime);
			// A paused sequence is resumed so that playback continues from the end time.
			if (!PlayingSequence.IsPlaying)
			{
				PlayingSequence.Resume();
			}
		}

		internal void Abort()
		{
			// Marks the config as aborted, then follows the same path as Skip.
			Config.IsAborted = true;
			Skip();
		}

		#endregion

		#region Editor Methods

		public bool CheckHasComponent(Type componentType)
		{
			// Matches the exact runtime type, so a component whose type derives from componentType
			// is not counted.
			for (int i = 0; i < allStoryComponents.Count; i++)
			{
				if (allStoryComponents[i].GetType() == componentType)
				{
					return true;
				}
			}

			return false;
		}

		public bool CheckHasEvent(Type eventType, Type componentType = null)
		{
			// Walks sequences, containers, timelines, tracks and events in turn, and stops at the
			// first event whose exact type matches.
			for (int i = 0; i < AllSequences.Length; i++)
			{
				FSequence sequence = AllSequences[i];
				for (int j = 0; j < sequence.Containers.Count; j++)
				{
					FContainer container = sequence.Containers[j];
					for (int k = 0; k < container.Timelines.Count; k++)
					{
						FTimeline timeline = container.Timelines[k];
						// A null componentType accepts timelines of any owner; otherwise the
						// owner's exact type must match.
						if (componentType == null || timeline.StoryOwner.GetType() == componentType)
						{
							for (int t = 0; t < timeline.Tracks.Count; t++)
							{
								FTrack track = timeline.Tracks[t];
								for (int e = 0; e < track.Events.Count; e++)
								{
									if (track.Events[e].GetType() == eventType)
									{
										return true;
									}
								}
							}
						}
					}
				}
			}

			return false;
		}

		public void EditorPrePlay()
		{
		}

		public void EditorAfterPlay()
		{
		}

		#endregion

		#region Unity Methods

		void Update()
		{
			// Does nothing unless LoadResource has started a load that has not yet finished or
			// timed out.
			CheckResourceLoading();
		}

		#endregion

		#region Private Methods

		private void PrePlay()
		{
			// Repeated calls before AfterPlay are ignored, so components get PrePlay once per
			// playback.
			if (HasPrePlayExecuted)
			{
				return;
			}

			// Only enabled components are prepared; AfterPlay uses the same filter, so the two
			// calls stay paired per component.
			for (int i = 0; i < allStoryComponents.Count; i++)
			{
				StoryComponent component = allStoryComponents[i];
				if (component.IsEnable)
				{
					component.PrePlay();
				}
			}

			HasPrePlayExecuted = true;
		}

		private void AfterPlay()
		{
			// If PrePlay never ran, neither component cleanup nor hero placement happens.
			if (!HasPrePlayExecuted)
			{
				return;
			}

			for (int i = 0; i < allStoryComponents.Count; i++)
			{
				StoryComponent component = allStoryComponents[i];
				if (component.IsEnable)
				{
					component.AfterPlay();
				}
			}

			// After the components finish, the hero can be moved or turned according to Config.
			var hero = StoryModule.ClientProxy.GetHero();
			if (hero != null)
			{
				if (Config.SetHeroPos)
				{
					hero.Position = Config.HeroPos;
				}

				// HeroDir is applied only when greater than zero, so 0 or a negative value leaves
				// the rotation alone; 90 turns the hero to yaw 90 degrees about Y.
				if (Config.HeroDir > 0.0f)
				{
					Vector3 dir = new Vector3(0.0f, Config.HeroDir, 0.0f);
					hero.Rotation = Quaternion.Euler(dir);
				}
			}

			// Cleared so that a later PlayAll runs PrePlay again.
			HasPrePlayExecuted = false;
		}

		private void PlayNextSequence(FSequence lastSequence = null)
		{
			//没有片段返回结束
			if (allSequences.Count == 0)
			{
				// A story with no sequences still runs the full finish path, including AfterPlay,
				// Finished and destruction.
				FinishPlaying();
				return;
			}

			//没有上一片段的情况下，播放第一个片段
			FSequence toPlaySequece = null;
			// With no previous sequence the first is chosen; otherwise the next one in list order.
			if (lastSequence == null)
			{
				toPlaySequece = allSequences[0];
			}
			else
			{
				// If lastSequence is no longer in the list, IndexOf gives -1 and the index becomes
				// 0; the nonzero check makes that end playback instead of restarting from the
				// first sequence.
				int nextSegIndex = allSequences.IndexOf(lastSequence) + 1;
				// With three sequences and the last one at index 2, the next index is 3, which
				// fails the range check and leads to FinishPlaying.
				if (nextSegIndex != 0 && nextSegIndex < allSequences.Count)
				{
					toPlaySequece = allSequences[nextSegIndex];
				}
			}

			if (toPlaySequece != null)
			{
				PlayingSequence = toPlaySequece;
				// Each started sequence gets the finished handler, which removes itself and
				// advances to the next sequence, so the chain continues until none remain.
				toPlaySequece.OnFinishedCallback.AddListener(SequenceFinshedHandler);
				toPlaySequece.Play();
				// After a Skip, every newly started sequence is moved straight to its end.
				if (Config.IsSkipped)
				{
					toPlaySequece.SetCurrentTime(toPlaySequece.LengthTime);
				}
			}
			else
			{
				//片段为空，结束
				FinishPlaying();
			}
		}

		/// <summary>
		/// Ends the whole story: components are cleaned up, Finished fires, and the GameObject is
		/// destroyed, so this instance cannot be played again.
		/// </summary>
		private void FinishPlaying()
		{
			//播放后的收尾工作
			AfterPlay();

			//默认方式停止
			PlayingSequence = null;
			if (Finished != null)
			{
				Finished(this, new EventArgs());
			}
			// Unity's Destroy takes effect at the end of the frame, so Finished handlers run while
			// the story still exists.
			Destroy(this.gameObject);
		}

		private void SequenceFinshedHandler(FSequence sender)
		{
			// The listener is removed before advancing so that a sequence played again later does
			// not call this handler twice.
			sender.OnFinishedCallback.RemoveListener(SequenceFinshedHandler);
			PlayNextSequence(sender);
		}

		private void InitializePlaybackParam()
		{
			// The table is built once and reset only when a different Config is assigned.
			if (playbackParams != null)
			{
				return;
			}

			playbackParams = new Dictionary<int, string>();
			// With no parameter string the table stays empty, so every lookup in GetDynamicParam
			// falls back to the text before '#'.
			if (string.IsNullOrEmpty(Config.PlaybackParams))
			{
				return;
			}

			// Entries are "index#value" pairs separated by '|'; malformed entries are skipped, and
			// a repeated index keeps the last value, so "1#Sword|x#Bad|1#Axe" gives {1: "Axe"}.
			string[] paramArray = Config.PlaybackParams.Split('|');
			for (int i = 0; i < paramArray.Length; i++)
			{
				string[] splitArray = paramArray[i].Split('#');
				int index = 0;
				if (splitArray.Length == 2 && int.TryParse(splitArray[0], out index))
				{
					playbackParams[index] = splitArray[1];
				}
			}
		}

		/// <summary>
		/// 序列化
		/// </summary>
		/// <returns>序列化的剧情文本</returns>
		public string Serialize()
		{
			// The name comes from the GameObject, and the version is the module's current version
			// rather than this story's Version property.
			JsonStory jStory = new JsonStory();
			jStory.Name = this.gameObject.name;
			jStory.Version = StoryModule.Version.ToString();
			jStory.Config = Config;

			#region 序列化 StoryComponent

			// Components are numbered from 1 in list order, and that number is passed to
			// ToJsonObject instead of the component's own ID.
			int componentID = 1;
			foreach (StoryComponent component in allStoryComponents)
			{
				jStory.AllStoryComponents.Add(component.ToJsonObject(componentID));
				componentID++;
			} 

			#endregion

			#region 序列化 sequence

			// Sequences are written in list order, which is the order PlayNextSequence plays them
			// after loading.
			foreach (FSequence sequence in allSequences)
			{
				jStory.AllSequences.Add(sequence.ToJsonObject()); 
			}

			#endregion

			// Written as indented JSON by fastJSON with default parameters.
			return fastJSON.JSON.ToNiceJSON(jStory, new fastJSON.JSONParameters());
		}

		/// <summary>
		/// 反序列化
		/// </summary>
		/// <param name="jsonString">反序列化的字符串</param>
		public static MUStory Unserialize(string jsonString, EStoryMode mode)
		{
			// Any exception from parsing or building is swallowed, and the caller receives null.
			try
			{
				JsonStory jStory = SerializeService.Unserialize(jsonString);
				return Unserialize(jStory, mode);
			}
			catch (Exception)
			{
			}
			return null;
		}

		public static MUStory Unserialize(JsonStory jStory, EStoryMode mode)
		{
			// The GameObject takes the stored story name and is kept alive across scene loads
			// until FinishPlaying destroys it.
			GameObject storyGO = new GameObject(jStory.Name);
			GameObject.DontDestroyOnLoad(storyGO);
			MUStory story = storyGO.AddComponent<MUStory>();
			story.Mode = mode;
			story.Version = StoryModule.Version.Clone() as Version;
			// Assigning Config through the property also resets the playback parameter cache.
			story.Config = jStory.Config;

			#region 反序列化 StoryComponent

			// Components are added and linked to the story before any sequence is built, and each
			// sequence is built with the story passed in.
			for (int i = 0; i < jStory.AllStoryComponents.Count; i++)
			{
				var component = StoryComponent.FromJsonObject(jStory.AllStoryComponents[i]);
				story.AddStoryComponent(component);
				// Loaded components are hidden from the Inspector.
				component.hideFlags |= HideFlags.HideInInspector;
			}
			#endregion

			for (int i = 0; i < jStory.AllSequences.Count; i++)
			{
				FSequence sequence = FSequence.FromJsonObject(jStory.AllSequences[i], story);
				story.AddSequence(sequence);
			}

			return story;
		}

		/// <summary>
		/// 加载剧情需要用到的资源
		/// </summary>
		public void LoadResource()
		{
			// Turns on the polling done by Update and restarts the timeout clock.
			isLoading = true;
			timeoutCount = 0.0f;

			//各个组件通过配置获取对应的资源信息，并加载
			for (int i = 0; i < allStoryComponents.Count; i++)
			{
				// Each enabled component is initialized before it starts loading; disabled
				// components are skipped and are also ignored by the completion check.
				StoryComponent component = allStoryComponents[i];
				if (component.IsEnable)
				{
					component.Initialize();
					component.LoadResource();
				}
			}

			// Event assets are preloaded only for the first sequence.
			eventPreloader = new FEventPreloader(FirstSequence);
			eventPreloader.StartLoad();

			// The shared preloader can be null, in which case it is left out of the completion
			// check.
			commonResPreloader = ResourcePreloader.Create(StoryModule.ClientProxy.GetPreloadResourceList());
			if (commonResPreloader != null)
			{
				commonResPreloader.StartLoad();
			}
		}

		private void CheckResourceLoading()
		{
			if (!isLoading)
			{
				return;
			}

			// Loading counts as finished only when every existing preloader is done and then every
			// enabled component reports its resources loaded.
			bool isFinished = true;
			if (eventPreloader != null)
			{
				if (!eventPreloader.IsLoadFinished)
				{
					isFinished = false;
				}
			}

			if (commonResPreloader != null)
			{
				if (!commonResPreloader.IsLoadFinished)
				{
					isFinished = false;
				}
			}

			if (isFinished)
			{
				//只有当预先加载已经完成后，才开始判断各个组件是否加载完成
				for (int i = 0; i < allStoryComponents.Count; i++)
				{
					StoryComponent component = allStoryComponents[i];
					if (component.IsEnable && !component.HasResourceLoaded)
					{
						isFinished = false;
						break;
					}
				}
			}

			// The timeout keeps accumulating every frame while loading, even after the preloaders
			// are done.
			timeoutCount += Time.deltaTime;
			// Loading ends after at most timeoutLimit seconds, about 180 frames at 60 frames per
			// second, whether or not everything has loaded.
			if (isFinished || timeoutCount > timeoutLimit)
			{
				isLoading = false;
				if (ResourceLoaded != null)
				{
					// Success is judged only by the clock, so a load that completes on the same
					// frame the limit is passed still reports failure.
					bool success = timeoutCount <= timeoutLimit;
					ResourceLoaded(this, new StoryResourceLoadedEventArgs(success));
				}
				timeoutCount = 0.0f;
			}
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// -1 until an ID is assigned.
		/// </summary>
		private int _id = -1;

		private StoryConfig _config;

		/// <summary>
		/// Only the component list carries SerializeField; the sequence list is rebuilt through
		/// AddSequence.
		/// </summary>
		[SerializeField]
		private List<StoryComponent> allStoryComponents = new List<StoryComponent>();
		private List<FSequence> allSequences = new List<FSequence>();

		/// <summary>
		/// Null means not yet parsed; see InitializePlaybackParam.
		/// </summary>
		Dictionary<int, string> playbackParams;

		private FEventPreloader eventPreloader;
		private ResourcePreloader commonResPreloader;
		/// <summary>
		/// In seconds, compared against the accumulated Time.deltaTime.
		/// </summary>
		private const float timeoutLimit = 3.0f;
		private float timeoutCount = 0.0f;
		private bool isLoading = false;

		#endregion
	}
}
