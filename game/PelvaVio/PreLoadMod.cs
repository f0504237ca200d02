/*
 * Runs the PRELOAD game state as a queue of loading steps, then moves the game to LOGIN. Each step
 * sets loadingNum to the number of asynchronous loads it starts. Every completion callback calls
 * loadNext, which decrements the counter and starts the next queued step only once the counter is
 * zero or below. Steps therefore run one after another, and when the queue is empty FinishPreload
 * starts Lua and enters the login state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MUEngine;
using Utils;
using Events = PelvaVio.Events;

// 预加载模块
namespace PelvaVio
{
	class PreLoadMod : PrilaTia
	{
		/// <summary>
		/// Counts the callbacks still outstanding for the current step. It starts at 0, so the
		/// first loadNext from startPreload drops it to -1 and runs the first step without waiting.
		/// </summary>
		int loadingNum = 0;
		List<string> effectPrefabs = new List<string>();
		Queue<Action> loadingQueue = new Queue<Action>();
		
		public PreLoadMod()
		{
		}

		protected override bool EnableInCurrentState(States currentState)
		{
			return currentState == States.PRELOAD;
		}
		
		protected override void OnStateChange(States newState)
		{
			if(newState == States.PRELOAD)
			{
				startPreload();
			}
		}

		/// <summary>
		/// Clearing first discards any steps left in the queue. The queue is then refilled in this
		/// order: config data, language text, fonts, Lua, atlases, shaders, UI.
		/// </summary>
		void startPreload()
		{
			PlatformSDK.GetInstance().LogEventOnlyName("PreLoadAsset", 1);
			loadingQueue.Clear();
			loadingQueue.Enqueue(preloadConf);
			loadingQueue.Enqueue(loadLocale);
			loadingQueue.Enqueue(preloadFont);
			loadingQueue.Enqueue(preloadLua);
			// With bNew false, the atlas, shader and UI steps are always enqueued after the Lua
			// step.
			bool bNew = false;
			
			if(!bNew)
			{
			loadingQueue.Enqueue(preloadAtlas);
			loadingQueue.Enqueue(preloadShader);
			loadingQueue.Enqueue(preloadUI);
			}

            // Hands ResMgr the managed file and asset bundle names for SetProgress before the
            // first step begins loading.
            SetPreloadProgress();
			loadNext();
		}

        void SetPreloadProgress()
        {
            string[] assetBundlesNames = new string[]{
               "ConfData.bytes"
            };

            string[] managedFilesNames = new string[]{
               "act.bundle","ui_font.bundle",  "lua.bundle"
            }; 

            MUEngine.MURoot.ResMgr.SetProgress(managedFilesNames,assetBundlesNames);
        }

		/// <summary>
		/// Called once per finished load. For example, preloadFont sets loadingNum to 2. The first
		/// font callback brings it to 1 and returns. The second brings it to 0, so preloadLua is
		/// dequeued and run. After the last step, FinishPreload runs instead.
		/// </summary>
		void loadNext()
		{	
			--loadingNum;
			if(loadingNum > 0)
			{
				return;
			}
			
			if(loadingQueue.Count > 0)
			{
				Action task = loadingQueue.Dequeue();
				task();
			}
			else
			{
				FinishPreload();
			}
		}

		void loadConfig()
		{
            loadingNum = 1;
			MURoot.ResMgr.GetString("config.txt", onGetConfig);
		}

		void onGetConfig(string name, string config)
		{
			GameConfig.ParseConfig(config);
			loadNext();
		}

		void loadLocale()
		{
			loadingNum = 1;
			MURoot.ResMgr.GetString("language.txt", onLoadLocale);
		}


		void onGotAsset(string name, UnityEngine.Object obj)
		{			
			loadNext();
		}
		
		void onLoadBound(string name, AssetBundle db)
		{	
			loadNext();
		}

		/// <summary>
		/// Both onLoadConf overloads pass the loaded config data to SQLiteLoad.OnLoadFile before
		/// counting the load as done.
		/// </summary>
		void onLoadConf(string name, UnityEngine.Object db)
		{
			SQLiteLoad.OnLoadFile(name, db);
			Debug.Log ("onLoad " + name);
			loadNext();
		}
		
		void onLoadConf(string name, byte[] db)
		{
			SQLiteLoad.OnLoadFile(name, db);
			loadNext();
		}

		void onLoadLocalConf(string name, UnityEngine.Object db)
		{
			SQLiteLoad.OnLoadFile(name, db);
			Debug.Log ("onLoad " + name);
			loadNext();
		}
				
		/// <summary>
		/// Holds the shader variant collection from the shader bundle. It is static, so the
		/// reference outlives the callback and this instance.
		/// </summary>
		private static ShaderVariantCollection shaders;
		void onLoadedShader(string name, AssetBundle db)
		{
			// WarmUp is skipped when the bundle has no "shaderlib" asset, but loadNext still runs
			// so that the step can finish.
			shaders = db.LoadAsset<ShaderVariantCollection>("shaderlib");
			if(shaders != null)
			{
				shaders.WarmUp();
			}
			
			loadNext();
		}

		void onLoadAsset(string name, UnityEngine.Object bd)
		{
			loadNext();
		}

		void PreloadEffect()
		{
			loadingNum = effectPrefabs.Count;
			foreach(var name in effectPrefabs)
			{
				MURoot.ResMgr.GetAsset(name, onLoadAsset);
			}
		}

		void onLoadDirtWord(string name, string content)
		{
			DirtWordService.Initialize(content.Split('\n'));
		}

		void onLoadLocale(string name, string content)
		{
			MURoot.ResMgr.AddLanguageResource(content);
			loadNext();
		}

		
		
		/// <summary>
		/// Counts two loads: the config data, requested at high priority, and act.bundle, whose
		/// callback only advances the queue.
		/// </summary>
		void preloadConf()
		{
			loadingNum = 2;

			MURoot.ResMgr.GetAsset("ConfData.bytes", onLoadConf, LoadPriority.High);
			MURoot.ResMgr.PreloadBundle("act.bundle", onLoadBound);

		}

		/// <summary>
		/// The count of 29 is one for the shader bundle plus one for each of the 28 bundles below.
		/// If this list changes without the count, a count that is too high stalls the queue, and
		/// one that is too low starts the next step while loads are still pending.
		/// </summary>
		void preloadShader()
		{
			loadingNum = 29;
			MURoot.ResMgr.PreloadBundle("shadervariants_shaderlib.bundle", onLoadedShader);

			// act.bundle was already loaded by preloadConf. It is requested again here so that
			// PreloadedPersistent marks it persistent.
			MURoot.ResMgr.PreloadBundle("act.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scenecommon.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_info.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn_sp10_digong.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn_sp09_longzhou.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn_sp08_guaji.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn_sp07_bangpai.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn_sp04_zhenyingzhan.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn025_zdcj_01.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn024_yanmenguan.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn023_fenglindu.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn022_xmsz.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn021_huashan.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn020_qinghuahuanjing.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn019_baituoshanzhuang.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn018_hudiegu.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn017_dali.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn016_gumu.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn015_la.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn014_xyc.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn013_mizong.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn012_jz.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn011_jqg_00.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn011_jqg.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn010_zdcj.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn007-taohuadao.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn006_gaibang.bundle", PreloadedPersistent);
            MURoot.ResMgr.PreloadBundle("scn_split_scn003-jx.bundle", PreloadedPersistent);
		}

		void onPreLoadScene()
		{
		}
		
		

		/// <summary>
		/// Shared callback for the atlas, scene and UI bundles: it marks the bundle persistent in
		/// ResMgr by name, then counts it as loaded.
		/// </summary>
		void PreloadedPersistent(string name, AssetBundle ab)
		{
			MURoot.ResMgr.SetAssetBundlePersistent(name);
			loadNext();
		}

		void onGotShader(string name, UnityEngine.Object obj)
		{
			GameObject go = obj as GameObject;
			UnityEngine.GameObject.DontDestroyOnLoad(go);
			go.SetActive(true);
			loadNext();
		}

		/// <summary>
		/// Thirteen callbacks, one for each atlas bundle below.
		/// </summary>
		void preloadAtlas()
		{
			loadingNum = 13;

			MURoot.ResMgr.PreloadBundle("atlas_n-f-fuli.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_n-i-icon.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_n-i-item.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_n-t-tips.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_n-t-tongyong.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_s-c-chouka.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_s-h-huodong.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_s-l-liaotian.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_s-s-skill.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_s-t-tishi.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_s-t-tongyong.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_s-t-touxiang.bundle", PreloadedPersistent);
                    MURoot.ResMgr.PreloadBundle("atlas_s-z-zhujiemian.bundle", PreloadedPersistent);

		}
		
		void preloadFont()
		{
			loadingNum = 2;
			MURoot.ResMgr.PreloadBundle("ui_font.bundle", onLoadBound);
			MURoot.ResMgr.PreloadBundle("ui_img_font.bundle", onLoadBound);
		}

		/// <summary>
		/// Only one callback, onGetLua, ends this step, and it advances the queue on the next frame
		/// rather than directly.
		/// </summary>
		void preloadLua()
		{
			loadingNum = 1;
			Debug.Log("Lua Finish");
				MURoot.ResMgr.PreloadBundle("lua.bundle", onGetLua);
		}
		
		/// <summary>
		/// Six UI bundles, so six PreloadedPersistent callbacks.
		/// </summary>
		void preloadUI()
		{
			loadingNum = 6;

			MURoot.ResMgr.PreloadBundle("ui_ui-login.bundle", PreloadedPersistent);
			MURoot.ResMgr.PreloadBundle("ui_ui-fuli.bundle", PreloadedPersistent);
			MURoot.ResMgr.PreloadBundle("ui_ui-zhujiemianui.bundle", PreloadedPersistent);
			MURoot.ResMgr.PreloadBundle("ui_ui-mainchat.bundle", PreloadedPersistent);
			MURoot.ResMgr.PreloadBundle("ui_ui-chongwu-n.bundle", PreloadedPersistent);
			MURoot.ResMgr.PreloadBundle("ui_ui-xiake.bundle", PreloadedPersistent);
		}


		/// <summary>
		/// The search bundle key is the name before the first dot, so "lua.bundle" is registered as
		/// "lua". The bundle is then kept persistent, and loadNext is subscribed to
		/// NextFrameExecute instead of being called here, which defers the next step to a later
		/// frame.
		/// </summary>
		void onGetLua(string name, AssetBundle ab)
		{			
            LuaInterface.LuaFileUtils.Instance.AddSearchBundle(name.Split('.')[0], ab);
			
			MURoot.ResMgr.SetAssetBundlePersistent(name);

            Debug.Log("onGet Lua");
			Events.Common.NextFrameExecute += loadNext;

		}

		/// <summary>
		/// Runs once the queue is empty. It sets beZip to true before LuaClient.Init runs, marks
		/// the client as preloaded, and then enters LOGIN, where EnableInCurrentState returns false
		/// for this module.
		/// </summary>
		void FinishPreload()
		{
			PlatformSDK.GetInstance().LogEventOnlyName("PreLoadAssetComplete", 1);
			VersionHelper.Instance.Dispose();
			LuaInterface.LuaFileUtils.Instance.beZip = true;
			LuaClient.Instance.Init();
			LuaClient.Instance.bPreload = true;
			Debug.Log ("FinishPreload");
			GameState.EnterState(States.LOGIN);
		}
	}
}
