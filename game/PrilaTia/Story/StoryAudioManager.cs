/*
 * Helps stories with audio. A single shared manager switches the audio listener to follow the
 * camera while a story plays, and switches it back afterwards. Static helpers return the current
 * effect or BGM volume, with 0 when that channel is switched off, and report a clip's length
 * asynchronously by loading the asset through the resource manager.
 */
using MUEngine;
using System;
using UnityEngine;

namespace PrilaTia.Story {
	/// <summary>
	/// 剧情音频管理器
	/// </summary>
	public class StoryAudioManager : IStorySubManager {
		/// <summary>
		/// 获得单例
		/// </summary>
		public static StoryAudioManager Instance { get; private set; }

		static StoryAudioManager() {
			// Created in the static constructor, so Instance exists before any member is first
			// used.
			Instance = new StoryAudioManager();
		}

		public void PrePlayStory(MUStory story) {
			MURoot.MUAudioMgr.SwitchListenerFollowCamera(true);
		}

        public void AfterPlayStory(MUStory story) {
			MURoot.MUAudioMgr.SwitchListenerFollowCamera(false);
		}

		/// <summary>
		/// 获取类型对应的声音大小
		/// </summary>
		/// <param name="audioType"></param>
		/// <returns></returns>
		public static float GetVolumn(EAudioType audioType) {
			// When a channel's switch is off, it reports 0 whatever its stored volume. Any other
			// audio type also reports 0.
			switch(audioType) {
				case EAudioType.Effect:
					return MURoot.MUAudioMgr.SwitchEffect ? MURoot.MUAudioMgr.EffectVolume : 0;
				case EAudioType.BGM:
					return MURoot.MUAudioMgr.SwitchBgm ? MURoot.MUAudioMgr.BgmVolume : 0;
			}
			return 0;
		}

		/// <summary>
		/// 编辑器下获取一个声音数据
		/// </summary>
		/// <param name="assetName"></param>
		/// <returns></returns>
		public static AudioClip GetDebugAudioClip(string assetName) {
			// Always returns null, so GetAudioLength always loads through the resource manager.
			return null;
		}

		/// <summary>
		/// 获得一个声音的时间
		/// </summary>
		/// <param name="assetName"></param>
		/// <param name="callback"></param>
		public static void GetAudioLength(string assetName, Action<float> callback) {
			// An empty asset name returns without ever calling the callback.
			if (string.IsNullOrEmpty(assetName))
				return;

			// 可能会有Debug资源
			AudioClip debugClip = GetDebugAudioClip(assetName);
			if (debugClip != null) {
				if (callback != null)
					callback(debugClip.length);
				return;
			}

			// The callback runs only when the loaded object is an AudioClip. Any other result
			// never calls back. The asset is released in either case.
			MURoot.ResMgr.GetAsset(assetName, (name, obj)=>{
				AudioClip clip = obj as AudioClip;
				// 音频
				if (clip != null) {
					if (callback != null)
						callback(clip.length);
				}
				MURoot.ResMgr.ReleaseAsset(name, obj);
			}, LoadPriority.LP_Realtime);
		}
	}
}
