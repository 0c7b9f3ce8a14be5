// Stand-in for the StartApp SDK (namespace StartApp): ad services are not rebuilt. Nothing is shown:
// each call is written with Debug.Log, and a load makes an ad ready that a show uses up.
using UnityEngine;

namespace StartApp {
	public static class StartAppWrapper {
		internal static bool ready;

		public static void showAd () {
			Debug.Log(ready ? "StartApp: ad shown" : "StartApp: no ad to show");
			ready = false;
		}

		public static void loadAd () {
			ready = true;
			Debug.Log("StartApp: ad loaded");
		}
	}
}
