// Stand-in for the AdMob plug-in (namespace admob): ad services are not rebuilt. Nothing is shown:
// each call is written with Debug.Log, and a load makes an ad ready that a show uses up.
using System;
using UnityEngine;

namespace admob {
	public class AdSize {
		readonly int width, height;

		public AdSize (int width, int height) {
			this.width = width;
			this.height = height;
		}

		public override string ToString () {
			return width + "x" + height;
		}
	}

	public enum AdPosition {
		TOP_CENTER,
	}

	public static class AdmobEvent {
		public const string onRewardedVideoStarted = "onRewardedVideoStarted";
	}

	public class Admob {
		internal static Admob instance;
		bool interstitialReady, rewardedVideoReady;

		// (eventName, msg)
		public event Action<string, string> rewardedVideoEventHandler;

		public static Admob Instance () {
			if(instance == null){
				instance = new Admob();
			}
			return instance;
		}

		public void loadInterstitial () {
			interstitialReady = true;
			Debug.Log("AdMob: interstitial loaded");
		}

		public bool isInterstitialReady () {
			return interstitialReady;
		}

		public void showInterstitial () {
			Debug.Log(interstitialReady ? "AdMob: interstitial shown" : "AdMob: no interstitial to show");
			interstitialReady = false;
		}

		public void loadRewardedVideo (string unitId) {
			rewardedVideoReady = true;
			Debug.Log("AdMob: rewarded video loaded for " + unitId);
		}

		public bool isRewardedVideoReady () {
			return rewardedVideoReady;
		}

		public void showRewardedVideo () {
			if(!rewardedVideoReady){
				Debug.Log("AdMob: no rewarded video to show");
				return;
			}
			rewardedVideoReady = false;
			Debug.Log("AdMob: rewarded video shown");
			if(rewardedVideoEventHandler != null){
				rewardedVideoEventHandler(AdmobEvent.onRewardedVideoStarted, "");
			}
		}

		public void showNativeBannerRelative (AdSize size, AdPosition position, int marginY, string unitId, string name) {
			Debug.Log("AdMob: native banner " + name + " " + size + " at " + position + " for " + unitId);
		}

		public void removeNativeBanner (string name) {
			Debug.Log("AdMob: native banner " + name + " removed");
		}
	}
}
