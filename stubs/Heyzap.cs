// Stand-in for the Heyzap SDK's incentivized ads (namespace Heyzap): ad services are not rebuilt.
// Nothing is shown: each call is written with Debug.Log; a fetch makes an ad available and a show
// uses it up, each telling the display listener.
using UnityEngine;

namespace Heyzap {
	public static class HZIncentivizedAd {
		public delegate void AdDisplayListener (string state, string tag);

		static bool available;
		static AdDisplayListener listener;

		internal static void Reset () {
			available = false;
			listener = null;
		}

		public static bool isAvailable () {
			return available;
		}

		public static void setDisplayListener (AdDisplayListener displayListener) {
			listener = displayListener;
		}

		public static void fetch () {
			available = true;
			Debug.Log("Heyzap: incentivized ad fetched");
			Tell("available");
		}

		public static void show () {
			if(!available){
				Debug.Log("Heyzap: no incentivized ad to show");
				return;
			}
			available = false;
			Debug.Log("Heyzap: incentivized ad shown");
			Tell("incentivized_result_complete");
		}

		static void Tell (string state) {
			if(listener != null){
				listener(state, "");
			}
		}
	}
}
