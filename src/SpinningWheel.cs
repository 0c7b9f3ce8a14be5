/*
 * Runs a timed prize wheel and three cooldown-gated ad rewards, all credited to the Currency
 * PlayerPrefs integer. SpinButton starts the WheelJoint2D motor. Update then steps through the
 * spin, stopSpin and giveinaam phases, and ClaimReward banks the prize and records the claim time.
 * TimeCheck runs every frame, comparing stored timestamps with the clock to re-enable buttons and
 * draw countdowns. Static and video ads grant cash through several ad networks, and each network's
 * path stamps its own key.
 */
using UnityEngine;
using System;
using System.Globalization;
using Heyzap;
using StartApp;
using UnityEngine.Advertisements;
using UnityEngine.UI;


public class SpinningWheel : MonoBehaviour
{
	public UIPanel spinWheelPanel;
	public UILabel rewardLabel;
	public UILabel timerLabel;
	public UILabel StaticTimerLabel;
	public UILabel VideoTimerLabel;
	public UISprite freeGiftPanel;
	public GameObject videoButton;
	public GameObject staticButton;
	public GameObject freeGiftButton;
	public GameObject pivotPoint;
	public GameObject spinButton;
	public GameObject claimRewardButton;
	public GameObject wheel;
	/// <summary>
	/// Holds the motor settings between frames; WheelJoint2D.motor is a struct, so changes only
	/// take effect when this copy is assigned back to the joint.
	/// </summary>
	private JointMotor2D tempMotor;
	private int reward;
	public bool spin;
	public bool stopSpin;
	public bool giveinaam;
	private float value;
	/// <summary>
	/// Seconds the wheel spins at full motor speed before braking starts; it is reset to 3 when it
	/// expires.
	/// </summary>
	float timer = 3.0f;
	/// <summary>
	/// Stops one Heyzap listener from calling show more than once; it is reset on each ViewVideoAd
	/// press.
	/// </summary>
	bool heyzaponce = false;

	void Start()
	{
		admob.Admob.Instance().loadRewardedVideo ("YOUR_ADMOB_REWARDED_VIDEO_UNIT_ID");
		// The subscription is removed in OnDestroy so the ad plugin does not call back into a
		// destroyed object.
		admob.Admob.Instance().rewardedVideoEventHandler += onRewardedEvent; 
		// On first run only, sets CLICKABLE to 1; ClaimReward later sets it to 0.
		if(PlayerPrefs.GetInt("PEHLIDAFA")!=1)
			{
				PlayerPrefs.SetInt("CLICKABLE",1);
				PlayerPrefs.SetInt("PEHLIDAFA",1);
			}
	}

	void OnDestroy()
	{
		admob.Admob.Instance().rewardedVideoEventHandler -= onRewardedEvent;
	}

	void onRewardedEvent(string eventName, string msg) 
	{
		// Credit and the VIDEOTIME stamp are applied on the started event, not on a completion
		// event.
		if (eventName == admob.AdmobEvent.onRewardedVideoStarted)
		{
			PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")+500);
			DateTime temp = DateTime.Now;
			string whatToRemember = Convert.ToString(temp, CultureInfo.InvariantCulture);
			PlayerPrefs.SetString("VIDEOTIME",whatToRemember);
			videoButton.GetComponent<BoxCollider>().enabled = false;
		}
	}

	void Update ()
	{
		TimeCheck();
		if(spin)
		{
			if(timer>=0)
				timer-=Time.deltaTime;
			
			if(timer<=0)
			{
				timer=3;
				spin = false;
				stopSpin = true;
			}
		}
		
		if(stopSpin)
		{
			// Reads the joint's live motor speed. MoveTowards never overshoots, so speed lands
			// exactly on 0 and ends this phase. Integer Random.Range gives 20 to 79 per second;
			// example: from 400 at about 50 per second, braking takes roughly 8 seconds.
			if(pivotPoint.GetComponent<WheelJoint2D>().motor.motorSpeed!=0)
			{
				value = Mathf.MoveTowards(tempMotor.motorSpeed, 0.0f, Time.deltaTime * UnityEngine.Random.Range(20,80));
				tempMotor.motorSpeed = value;
				pivotPoint.GetComponent<WheelJoint2D>().motor = tempMotor;
			}
			else
			{
				stopSpin = false;
				giveinaam = true;
			}
		}
		
		if(giveinaam)
		{
			// localEulerAngles.z lies in [0, 360), and each 45-degree sector maps to a prize; for
			// example, z = 100 gives 20. Exactly 0 matches no branch, so reward and the label keep
			// their earlier values.
			if(wheel.transform.localEulerAngles.z>0 && wheel.transform.localEulerAngles.z<=45)
			{
				reward=10;
				rewardLabel.text = "Earned $ "+reward;
			}
			else if(wheel.transform.localEulerAngles.z>45 && wheel.transform.localEulerAngles.z<=90)
			{
				reward=80;
				rewardLabel.text = "Earned $ "+reward;
			}
			else if(wheel.transform.localEulerAngles.z>90 && wheel.transform.localEulerAngles.z<=135)
			{
				reward=20;
				rewardLabel.text =  "Earned $ "+reward;
			}
			else if(wheel.transform.localEulerAngles.z>135 && wheel.transform.localEulerAngles.z<=180)
			{
				reward=0;
				rewardLabel.text =  "NO REWARD";
			}
			else if(wheel.transform.localEulerAngles.z>180 && wheel.transform.localEulerAngles.z<=225)
			{
				reward=50;
				rewardLabel.text =  "Earned $ "+reward;
			}
			else if(wheel.transform.localEulerAngles.z>225 && wheel.transform.localEulerAngles.z<=270)
			{
				reward=100;
				rewardLabel.text =  "Earned $ "+reward;
			}
			else if(wheel.transform.localEulerAngles.z>270 && wheel.transform.localEulerAngles.z<=315)
			{
				reward=30;
				rewardLabel.text =  "Earned $ "+reward;
			}
			else if(wheel.transform.localEulerAngles.z>315 && wheel.transform.localEulerAngles.z<=360)
			{
				reward=0;
				rewardLabel.text =  "NO REWARD";
			}
			
			claimRewardButton.SetActive(true);
			giveinaam = false;
			
			
		}
	}
	
	public void FreeGiftButton()
	{
		spinWheelPanel.GetComponent<TweenAlpha>().PlayForward();
		freeGiftPanel.GetComponent<TweenPosition>().PlayReverse();	
	}
	
	public void SpinButton()
	{
		spin = true;
		// Integer Random.Range excludes its upper bound, so the starting speed is 300 to 499.
		tempMotor.motorSpeed = UnityEngine.Random.Range(300,500);
		tempMotor.maxMotorTorque = 1000;
		pivotPoint.GetComponent<WheelJoint2D>().motor = tempMotor;
		spinButton.SetActive(false);
	}
	
	public void ClaimReward()
	{
		spinWheelPanel.GetComponent<TweenAlpha>().PlayReverse();
		PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")+reward);
		claimRewardButton.SetActive(false);
		PlayerPrefs.SetInt("CLICKABLE",0);
		DateTime temp = DateTime.Now;
		string whatToRemember = Convert.ToString(temp, CultureInfo.InvariantCulture);
		// Claim time is saved as a local date string in the invariant culture's format, so that
		// TimeCheck parses it back the same way to work out the twelve-hour cooldown.
		PlayerPrefs.SetString("HELLO",whatToRemember);
		freeGiftButton.GetComponent<BoxCollider>().enabled = false;

	}
	
	/// <summary>
	/// Three independent cooldowns, each keyed by a stored timestamp: HELLO 12 hours, STATICTIME 2
	/// minutes, VIDEOTIME 5 minutes. A missing key enables the button at once. Convert.ToDateTime
	/// throws FormatException if a stored string cannot be parsed.
	/// </summary>
	public void TimeCheck()
	{
		if(PlayerPrefs.HasKey("HELLO"))
		{
			string historicalTime = PlayerPrefs.GetString ("HELLO");
			DateTime myDate = Convert.ToDateTime(historicalTime, CultureInfo.InvariantCulture);
			DateTime temp = DateTime.Now;
			TimeSpan difference = temp.Subtract(myDate);
			// Countdown example: 3 h 20 m 15 s since the claim shows "8 : 39 : 44", with no
			// zero-padding. This method only enables the button, never disables it, so it stays
			// enabled until ClaimReward turns it off.
			if(difference.TotalHours>=12)
			{
				freeGiftButton.GetComponent<BoxCollider>().enabled = true;
				timerLabel.text = "SPIN THE WHEEL AND GET FREE CASH UPTILL $500";
			}
			else
				timerLabel.text =(11-difference.Hours)+" : "+(59-difference.Minutes)+" : "+(59-difference.Seconds);
		}
		else
			freeGiftButton.GetComponent<BoxCollider>().enabled = true;
		
		if(PlayerPrefs.HasKey("STATICTIME"))
		{
			string historicalTime = PlayerPrefs.GetString ("STATICTIME");
			DateTime myDate = Convert.ToDateTime(historicalTime, CultureInfo.InvariantCulture);
			DateTime temp = DateTime.Now;
			TimeSpan difference = temp.Subtract(myDate);
			if(difference.TotalMinutes>=2)
			{
				staticButton.GetComponent<BoxCollider>().enabled = true;
				StaticTimerLabel.text = "WATCH STATIC AD TO GET INSTANT CASH REWARD OF $50";
			}
			else
			{
				// With 30 seconds elapsed this shows "00 : 1 : 29".
				StaticTimerLabel.text = "00 : "+(1-difference.Minutes)+" : "+(59-difference.Seconds);
			}
		}
		else
			staticButton.GetComponent<BoxCollider>().enabled = true;
		
		if(PlayerPrefs.HasKey("VIDEOTIME"))
		{
			string historicalTime = PlayerPrefs.GetString ("VIDEOTIME");
			DateTime myDate = Convert.ToDateTime(historicalTime, CultureInfo.InvariantCulture);
			DateTime temp = DateTime.Now;
			TimeSpan difference = temp.Subtract(myDate);
			if(difference.TotalMinutes>=5)
			{
				videoButton.GetComponent<BoxCollider>().enabled = true;
				VideoTimerLabel.text = "WATCH VIDEO AD TO GET FREE $500";
			}
			else
				VideoTimerLabel.text =  "00 : "+(4-difference.Minutes)+" : "+(59-difference.Seconds);
		}
		else
			videoButton.GetComponent<BoxCollider>().enabled = true;
		
		
	}
	
	public void ViewStaticAD()
	{
		// Either branch credits 50 and stamps STATICTIME straight after the show call, without
		// waiting for an ad result.
		if (admob.Admob.Instance().isInterstitialReady())
		{
			admob.Admob.Instance().showInterstitial ();
			admob.Admob.Instance().loadInterstitial();
			PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")+50);
			DateTime temp = DateTime.Now;
			string whatToRemember = Convert.ToString(temp, CultureInfo.InvariantCulture);
			PlayerPrefs.SetString("STATICTIME",whatToRemember);
			staticButton.GetComponent<BoxCollider>().enabled = false;
		}

		else
		{
			StartAppWrapper.showAd();
			StartAppWrapper.loadAd();
			PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")+50);
			DateTime temp = DateTime.Now;
			string whatToRemember = Convert.ToString(temp, CultureInfo.InvariantCulture);
			PlayerPrefs.SetString("STATICTIME",whatToRemember);
			staticButton.GetComponent<BoxCollider>().enabled = false;
		}
	}
	
	/// <summary>
	/// Tries Heyzap, then AdMob, then Unity Ads. AdMob credit arrives through onRewardedEvent,
	/// Unity Ads credit through AdCallbackHandler, and Heyzap credit through the listener below.
	/// </summary>
	public void ViewVideoAd()
	{
		if (HZIncentivizedAd.isAvailable())
		{
			heyzaponce = false;
			HZIncentivizedAd.AdDisplayListener listener = delegate(string state, string tag) {
				// Showing on "available" ties the Heyzap display to the fetch issued at the end of
				// this method.
				if (state.Equals("available"))
				{
					// Stops repeated "available" events from showing the Heyzap ad more than once a press.
					if(!heyzaponce)
					{
						HZIncentivizedAd.show ();
						heyzaponce=true;
					}
				}
				if (state.Equals("fetch_failed"))
				{
					
				}
				if (state.Equals("incentivized_result_complete"))
				{
					PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")+500);
					DateTime temp = DateTime.Now;
					string whatToRemember = Convert.ToString(temp, CultureInfo.InvariantCulture);
					PlayerPrefs.SetString("VIDEOTIME",whatToRemember);
					videoButton.GetComponent<BoxCollider>().enabled = false;
				}
			};
			HZIncentivizedAd.setDisplayListener (listener);
		}
		
		else if (admob.Admob.Instance().isRewardedVideoReady())
		{
			admob.Admob.Instance().showRewardedVideo ();
			admob.Admob.Instance().loadRewardedVideo ("YOUR_ADMOB_REWARDED_VIDEO_UNIT_ID");
		}
		else
		{
			ShowAD("rewardedVideoZone");
		}
		
		// Runs on every press, whichever branch was taken.
		HZIncentivizedAd.fetch ();
	}
	
	
	
	/// <summary>
	/// The result is delivered later to AdCallbackHandler.
	/// </summary>
	public void ShowAD(string zone = "rewardedVideoZone")
	{
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackHandler;
		Advertisement.Show(zone,options);
		
	}
	
	
	
	void AdCallbackHandler(ShowResult result)
	{
		// Only a finished ad credits 500 and starts the five-minute VIDEOTIME cooldown; skipped
		// and failed ads only log.
		switch(result)
			
		{
		case ShowResult.Finished:
			PlayerPrefs.SetInt("Currency",PlayerPrefs.GetInt("Currency")+500);
			DateTime temp = DateTime.Now;
			string whatToRemember = Convert.ToString(temp, CultureInfo.InvariantCulture);
			PlayerPrefs.SetString("VIDEOTIME",whatToRemember);
			videoButton.GetComponent<BoxCollider>().enabled = false;
			break;
		case ShowResult.Skipped:
			Debug.Log("Ad Skipped");
			break;
		case ShowResult.Failed:
			Debug.Log("Ad failed");
			break;
			
		}
	}
}
