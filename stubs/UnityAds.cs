// Stand-in for Unity Ads (UnityEngine.Advertisements): ad services are not rebuilt. Nothing is
// shown: the call is written with Debug.Log and reports a finished ad to the caller.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult {
		Failed,
		Skipped,
		Finished,
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static void Show (string zoneId, ShowOptions options) {
			Debug.Log("Unity Ads: " + zoneId + " shown");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
