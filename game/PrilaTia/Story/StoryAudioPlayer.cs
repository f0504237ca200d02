/*
 * A story component for audio playback that holds a volume. The volume is kept within 0 to 1 and
 * is copied to and from a JsonAudioPlayer when the story is saved or loaded.
 */
using MUEngine;
using System;
using UnityEngine;

namespace PrilaTia.Story {
	/// <summary>
	/// 剧情音频播放器
	/// </summary>
	public class StoryAudioPlayer : StoryComponent {
		/// <summary>
		/// 默认显示的名字
		/// </summary>
		public override string DefaultName {
			get { return "音频"; }
		}

        private float _volume = 1;
        /// <summary>
		/// 音量（0 ~ 1）
		/// </summary>
		public float Volume {
            get { return _volume; }
            // Clamps on every write. For example, 1.5 is stored as 1 and -0.2 as 0.
            set { _volume = Mathf.Clamp(value, 0, 1); }
        }

        #region 序列化&反序列化
        protected override Type JsonType {
			get { return typeof(JsonAudioPlayer); }
		}

		protected override void OnSetValueToJsonComponent(JsonStoryComponent target) {
			base.OnSetValueToJsonComponent(target);
			((JsonAudioPlayer)target).Volume = this.Volume;
		}

		protected override void OnGetValueFromJsonEvent(JsonStoryComponent source) {
			base.OnGetValueFromJsonEvent(source);
			JsonAudioPlayer json = (JsonAudioPlayer)source;
			// Assigned through the property, so an out-of-range value from JSON is clamped as
			// well.
			Volume = json.Volume;
		}
		#endregion
	}
}
