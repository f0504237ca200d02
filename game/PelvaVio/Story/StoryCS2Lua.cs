/*
 * Bridges C# story playback to a Lua story manager table. Initialize caches that table and looks
 * up each of its functions by name once. Every public method then calls a cached function with the
 * table pushed as the first argument, like a Lua method call with self. Calls that return nothing
 * go through CallFunction; calls that return a value use Invoke, whose last type argument is the
 * return type. Initialize must run before any other method, because the table and the cached
 * functions stay null until it does.
 */
using UnityEngine;
using LuaInterface;
using PrilaTia.Story;

namespace PelvaVio.Story
{
	public static class StoryCS2Lua
	{
		#region Lua对象
		/// <summary>
		/// The manager table passed to Initialize. It is the source of every function below and the
		/// self argument of every call.
		/// </summary>
		static LuaTable luaStoryManager;
		
		/// <summary>
		/// Assigned only by InitializeEditorFuncs, together with setStoryMainActorFunc; Initialize
		/// fills all the other fields.
		/// </summary>
		static LuaFunction setIsEdittingStoryFunc;
		
		static LuaFunction onLoadStartedFunc;
		static LuaFunction onPrePlayStartedFunc;
		static LuaFunction onPlayStartedFunc;
		static LuaFunction onPrePlayFinishedFunc;
		static LuaFunction onPlayFinishedFunc;
		
		static LuaFunction getConfigByNameFunc;
		static LuaFunction getHeroActorEntityFunc;
		
		static LuaFunction createActorFunc;
		static LuaFunction createNpcFunc;
		static LuaFunction createMonsterFunc;
		static LuaFunction createHeroFunc;
		static LuaFunction createStoryMainActorFunc;
		static LuaFunction setStoryMainActorFunc;
		static LuaFunction createLoginActorFunc;
		static LuaFunction showUIFunc;
		static LuaFunction hideUIFunc;
		
		static LuaFunction showSubtitleFunc;
		static LuaFunction hideSubtitleFunc;
		
		static LuaFunction showDialogViewFunc;
		static LuaFunction hideDialogViewFunc;
		
		static LuaFunction getModelAssetNameFunc;
		static LuaFunction getPortraitInfoFunc;
		static LuaFunction dressUpAsHeroFun;
		static LuaFunction getHeroDialogVoiceFunc;
		static LuaFunction changePhaseFunc;
		#endregion
		
		#region 动画播放流程
		/// <summary>
		/// Replaces the table and every cached function each time it is called. The two editor
		/// functions are left as they were.
		/// </summary>
		internal static void Initialize(LuaTable luaTable)
		{
			luaStoryManager = luaTable;
			onLoadStartedFunc = luaStoryManager.GetLuaFunction("OnLoadStarted");
			onPrePlayStartedFunc = luaStoryManager.GetLuaFunction("OnPrePlayStarted");
			onPlayStartedFunc = luaStoryManager.GetLuaFunction("OnPlayStarted");
			onPrePlayFinishedFunc = luaStoryManager.GetLuaFunction("OnPrePlayFinished");
			onPlayFinishedFunc = luaStoryManager.GetLuaFunction("OnPlayFinished");
			getConfigByNameFunc = luaStoryManager.GetLuaFunction("GetConfigByName");
			getHeroActorEntityFunc = luaStoryManager.GetLuaFunction("GetHeroActorEntity");
			createActorFunc = luaStoryManager.GetLuaFunction("CreateActorLHandler");
			createNpcFunc = luaStoryManager.GetLuaFunction("CreateNpcLHandler");
			createMonsterFunc = luaStoryManager.GetLuaFunction("CreateMonsterLHandler");
			createHeroFunc = luaStoryManager.GetLuaFunction("CreateHeroLHandler");
			createStoryMainActorFunc = luaStoryManager.GetLuaFunction("CreateMainActorLHandler");
			createLoginActorFunc = luaStoryManager.GetLuaFunction("CreateLoginActorLHandler");
			showUIFunc = luaStoryManager.GetLuaFunction("ShowUI");
			hideUIFunc = luaStoryManager.GetLuaFunction("HideUI");
			showSubtitleFunc = luaStoryManager.GetLuaFunction("ShowSubtitle");
			hideSubtitleFunc = luaStoryManager.GetLuaFunction("HideSubtitle");
			showDialogViewFunc = luaStoryManager.GetLuaFunction("ShowDialogView");
			hideDialogViewFunc = luaStoryManager.GetLuaFunction("HideDialogView");
			getModelAssetNameFunc = luaStoryManager.GetLuaFunction("GetModelAssetName");
			getPortraitInfoFunc = luaStoryManager.GetLuaFunction("GetPortraitInfo");
			dressUpAsHeroFun = luaStoryManager.GetLuaFunction("DressUpAsHero");
			getHeroDialogVoiceFunc = luaStoryManager.GetLuaFunction("GetHeroDialogVoice");
			changePhaseFunc = luaStoryManager.GetLuaFunction("ChangePhase");
		}
		
		/// <summary>
		/// Reads from the manager table cached by Initialize, so Initialize must have run first.
		/// SetIsEdittingStory and EditorSetStoryMainActor depend on the two functions stored here.
		/// </summary>
		static void InitializeEditorFuncs(LuaTable luaTable)
		{
			setIsEdittingStoryFunc = luaStoryManager.GetLuaFunction("SetIsEdittingStory");
			setStoryMainActorFunc = luaStoryManager.GetLuaFunction("EditorSetStoryMainActor");
		}
		
		public static void SetIsEdittingStory(bool isEditting)
		{
			CallFunction(setIsEdittingStoryFunc, isEditting);
		}
		
		#region On***Started/Finished和媒体数据加载
		public static void OnLoadStarted(int storyID)
		{
			CallFunction(onLoadStartedFunc, storyID);
		}

		public static void OnPrePlayStarted(StoryConfig config)
		{
			CallFunction(onPrePlayStartedFunc, config);
		}

		public static void OnPlayStarted(StoryConfig config)
		{
			CallFunction(onPlayStartedFunc, config);
		}

		public static void OnPrePlayFinished(StoryConfig config)
		{
			CallFunction(onPrePlayFinishedFunc, config);
		}

		public static void OnPlayFinished(StoryConfig config)
		{
			CallFunction(onPlayFinishedFunc, config);
		}
		
		public static LuaTable CreateActorLHandler()
		{
			// The manager table is the only argument, and the Lua result comes back as a table.
			return createActorFunc.Invoke<LuaTable, LuaTable>(luaStoryManager);
		}

		public static LuaTable CreateMainActorLHandler(StoryConfig config)
		{
			// The config must be an SDStoryConfig. Otherwise the 'as' cast gives null, and reading
			// RefLuaTable then throws. Lua receives the config's own table rather than the C#
			// object.
			var sdConfig = config as SDStoryConfig;
			return createStoryMainActorFunc.Invoke<LuaTable, LuaTable, LuaTable>(luaStoryManager, sdConfig.RefLuaTable);
		}

		public static LuaTable CreateNpcLHandler(int npcSN)
		{
			// The manager table goes first and the number second, matching the order of the Invoke
			// type arguments.
			return createNpcFunc.Invoke<LuaTable, int, LuaTable>(luaStoryManager, npcSN);
		}

		public static LuaTable CreateMonsterLHandler(int monsterSN)
		{
			return createMonsterFunc.Invoke<LuaTable, int, LuaTable>(luaStoryManager, monsterSN);
		}

		public static LuaTable CreateHeroLHandler()
		{
			return createHeroFunc.Invoke<LuaTable, LuaTable>(luaStoryManager);
		}

		public static void EditorSetStoryMainActor(StoryConfig config, string entityID)
		{
			CallFunction(setStoryMainActorFunc, config, entityID);
		}

		public static LuaTable CreateLoginActorLHandler()
		{
			return createLoginActorFunc.Invoke<LuaTable, LuaTable>(luaStoryManager);
		}
		
		public static MUEngine.MUActorEntity GetHeroActorEntity()
		{
			// Lua returns a wrapper object, and a null result gives null here.
			var actorLuaTable = getHeroActorEntityFunc.Invoke<LuaTable, LuaMUActorEntity>(luaStoryManager);
			if (actorLuaTable == null) return null;
			// The 'as' cast means a wrapper holding some other entity type also yields null.
			return actorLuaTable.CSEntity as MUEngine.MUActorEntity;
		}

		public static StoryConfig GetConfigByName(string storyName)
		{
			// The Lua function's result is converted to StoryConfig on return.
			return getConfigByNameFunc.Invoke<LuaTable, string, StoryConfig>(luaStoryManager, storyName);
		}
		#endregion
		#endregion
		
		#region 字幕和UI
		public static void ShowSubtitle(string subtitleText)
		{
			CallFunction(showSubtitleFunc, subtitleText);
		}
		
		public static void HideSubtitle()
		{
			CallFunction(hideSubtitleFunc);
		}
		
		public static void ShowUI(string uiName, string displayParam)
		{
			// Null arguments become empty strings, so Lua always receives a string rather than
			// nil.
			uiName = uiName ?? string.Empty;
			displayParam = displayParam ?? string.Empty;
			CallFunction(showUIFunc, uiName, displayParam);
		}

		public static void HideUI(string uiName)
		{
			uiName = uiName ?? string.Empty;
			CallFunction(hideUIFunc, uiName);
		}
		
		public static void ShowDialogView(string modelSn, string displayName, string dialogText)
		{
			CallFunction(showDialogViewFunc, modelSn, displayName, dialogText);
		}

		public static void HideDialogView()
		{
			CallFunction(hideDialogViewFunc);
		}

		public static string GetModelAssetName(string modelSN)
		{
			return getModelAssetNameFunc.Invoke<LuaTable, string, string>(luaStoryManager, modelSN);
		}

		public static PortraitInfo GetPortraitInfo(int characterSN)
		{
			// Takes an int key and converts the Lua result to PortraitInfo.
			return getPortraitInfoFunc.Invoke<LuaTable, int, PortraitInfo>(luaStoryManager, characterSN);
		}
		
		public static void DressUpAsHero(LuaTable actorLuaTable)
		{
			CallFunction(dressUpAsHeroFun, actorLuaTable);
		}
		
		public static string GetHeroDialogVoice(string voiceSN)
		{
			return getHeroDialogVoiceFunc.Invoke<LuaTable, string, string>(luaStoryManager, voiceSN);
		}
		#endregion
		
		public static void ChangePhase(int phaseID)
		{
			CallFunction(changePhaseFunc, phaseID);
		}
		
		/// <summary>
		/// Pushes the manager table first, then each argument in the order given, and runs a
		/// protected call; EndPCall closes the call that BeginPCall opened. With no extra
		/// arguments, as in HideSubtitle, only the table is passed.
		/// </summary>
		private static void CallFunction(LuaFunction func, params object[] args)
		{
			func.BeginPCall();
			func.Push(luaStoryManager);
			for (int i = 0; i < args.Length; i++)
			{
				func.Push(args[i]);
			}
			func.PCall();
			func.EndPCall();
		}
	}
}
