/*
 * Offers the same singleton and method names as the Android wrapper for iOS, but every body is
 * empty, so nothing is forwarded.
 */
using UnityEngine;

namespace PelvaVio{
	public class ShowSDKIOS : MonoBehaviour {

		private static ShowSDKIOS instance = null;

		public static ShowSDKIOS GetInstance() {
			if (instance == null) {

				GameObject obj = new GameObject ("ShowSDKIOS");
				DontDestroyOnLoad (obj);

				instance = obj.AddComponent<ShowSDKIOS> ();
			}
			return instance;
		}

		public void Init() {

		}

		public void doStart(string gameId, string account, string nick) {
		}

		public void doStart(string roomId) {
		}

		public void doStop () {

		}

		/// <summary>
		/// Returns string.Empty where the Android method returns void, so callers of the two
		/// platforms get different return types.
		/// </summary>
		public string getRoomList(string gameId, string account, string nick) {

			return string.Empty;
		}

		public string getSchedule(string gameId, string account, string nick) {
			return string.Empty;
		}

		/// <summary>
		/// Takes six arguments, with no giftId or giftCount, so a call written for the Android
		/// signature does not fit here.
		/// </summary>
		public void sendGift (string playerName, string giftName, string plat, string serviceName, string playerMessage, string sign) {

		}

		public void sendChat (string msg) {
		}
	}

}
