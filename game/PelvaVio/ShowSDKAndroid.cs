/*
 * Wraps the Android activity in one Unity component that lasts across scenes. GetInstance creates
 * the component once, and Init must run next to fetch the current activity. Each remaining method
 * passes its arguments unchanged to the Java method of the same name on that activity.
 */
using UnityEngine;

namespace PelvaVio{
	public class ShowSDKAndroid : MonoBehaviour {

		private AndroidJavaObject mAJObj;

		private static ShowSDKAndroid instance = null;

		/// <summary>
		/// Creates the holder object only on the first call, and DontDestroyOnLoad keeps it and its
		/// cached activity through scene loads.
		/// </summary>
		public static ShowSDKAndroid GetInstance() {

			if (instance == null) {
				GameObject obj = new GameObject ("ShowSDKAndroid");
				DontDestroyOnLoad (obj);

				instance = obj.AddComponent<ShowSDKAndroid> ();
			}
			return instance;
		}

		public void Init() {
			try {
				AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				mAJObj = unity.GetStatic<AndroidJavaObject>("currentActivity");
			} catch (System.Exception e) {
				Debug.Log(e.ToString());
			}

		}

		public void doStart (string gameId, string account, string nick) {
			mAJObj.Call("doStart", gameId, account, nick);
		}

		public void doStart (string roomId) {
			mAJObj.Call("doStart", roomId);
		}

		public void doStop () {
			mAJObj.Call("doStop");
		}

		public void getRoomList (string gameId, string account, string nick) {
			mAJObj.Call("getRoomList", gameId, account, nick);
		}

		public void getSchedule (string gameId, string account, string nick) {
			mAJObj.Call("getSchedule", gameId, account, nick);
		}

		public void sendGift (string playerName, string giftName, string giftId, string giftCount, string plat, string serviceName, string playerMessage, string sign) {
			mAJObj.Call("sendGift", playerName, giftName, giftId, giftCount, plat, serviceName, playerMessage, sign);
		}

		public void sendChat (string msg) {
			mAJObj.Call("sendChat", msg);
		}
	}
}
