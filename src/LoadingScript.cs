/*
 * Runs the loading screen. Start resets the time scale and shows ads unless the ADSUNLOCK pref is
 * 1, then Update fills a bar and loads the scene whose index is in leveltoload.
 */
using UnityEngine;

public class LoadingScript : MonoBehaviour {
	public UISprite fillbar;
	public static int leveltoload = 0;

	float timer = 4;
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		admob.Admob.Instance().removeNativeBanner("GamePlay");
		if(PlayerPrefs.GetInt("ADSUNLOCK") != 1){
			if(admob.Admob.Instance().isInterstitialReady()){
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
			}else{
				StartApp.StartAppWrapper.showAd();
				StartApp.StartAppWrapper.loadAd();
			}
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(640, 300),admob.AdPosition.TOP_CENTER,0,"ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX","Loading");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// At 0.005 per frame, the bar fills in about 200 frames.
		fillbar.fillAmount += 0.005f;
		if(fillbar.fillAmount == 1){
			Application.LoadLevel(leveltoload);
		}
	}
}
