/*
 * Static input gateway with KeyUp and KeyDown events and an IsEnable switch. Update returns early
 * unless the proxy is enabled and StoryModule reports that a story is playing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrilaTia.Story
{
	public static class StoryInputProxy
	{
		#region Fields
		private static List<KeyCode> registeredUpKeys = new List<KeyCode>();
		private static List<KeyCode> registeredDownKeys = new List<KeyCode>();
		private static List<KeyCode> registeredPressedKeys = new List<KeyCode>();
		private static Dictionary<KeyCode, bool> keyPressState = new Dictionary<KeyCode, bool>();
		#endregion

		#region Properties

		public static event EventHandler<KeyPressEventArgs> KeyUp;
		public static event EventHandler<KeyPressEventArgs> KeyDown;

		#endregion

		#region Initialize
		public static bool IsEnable { get; set; }
		#endregion

		#region Public Methods
		public static void RegisterPressedKey(KeyCode key)
		{
		}

		public static void RegisterKeyUp(KeyCode key)
		{
		}

		public static void RegisterKeyDown(KeyCode key)
		{
		}

		public static bool GetKey(KeyCode key)
		{
			return false;
		}

		#endregion

		#region Private Methods

		public static void Update()
		{
			if (!IsEnable)
			{
				return;
			}

			if (!StoryModule.IsPlaying)
			{
				return;
			}
		}

		/// <summary>
		/// The proxy is static, so the event is raised with a null sender, and the key travels in
		/// KeyPressEventArgs.
		/// </summary>
		private static void RaiseKeyUpEvent(KeyCode key)
		{
			if (KeyUp != null)
			{
				KeyUp(null, new KeyPressEventArgs(key));
			}
		}

		private static void RaiseKeyDownEvent(KeyCode key)
		{
			if (KeyDown != null)
			{
				KeyDown(null, new KeyPressEventArgs(key));
			}
		}

		#endregion
	}

	/// <summary>
	/// Carries the key code of one key event, fixed when constructed.
	/// </summary>
	public class KeyPressEventArgs : EventArgs
	{
		public KeyCode Key { get; private set; }
		public KeyPressEventArgs(KeyCode key)
		{
			this.Key = key;
		}
	}
}
