/*
 * Tracks the player's run against one goal picked by the static level number, and raises the
 * shared completion or failure flags when the goal is reached or missed. Each frame, Update pulls
 * near misses, speed, distance and score from the scene's HR_PlayerHandler into the target fields.
 * A switch then sets the goal text and tests the matching stat against a fixed threshold. Level
 * numbers 1–10 test distance, 11–20 speed, 21–30 score and 31–40 close calls, and 38–40 also end
 * the run at a distance cap. A second label shows the goal for the first timer seconds before the
 * main label takes over.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {
	/// <summary>
	/// Start finds this at runtime and overwrites it, and Update finds it again whenever it is
	/// missing, so an inspector value does not last.
	/// </summary>
	public HR_PlayerHandler handler;
	/// <summary>
	/// These four stat copies are overwritten from the handler every frame before the switch reads
	/// them, so values typed into them in the inspector do not persist.
	/// </summary>
	public int targetcloseCalls;
	public float targetspeed;
	public float targetDistance;
	public float targetpoints;
	/// <summary>
	/// targetLabel is the lasting goal display; targetLabel2 is shown first and copies its text
	/// each frame.
	/// </summary>
	public Text targetLabel;
	public Text targetLabel2;
    /// <summary>
    /// Seconds targetLabel2 stays up before the swap; it counts down only while targetLabel2 is
    /// enabled.
    /// </summary>
    public float timer = 3;

	/// <summary>
	/// Static, so every instance shares it and it keeps its value across scene loads; a value
	/// outside 1–40, such as 0, matches no case and leaves the goal text unset.
	/// </summary>
	public static int levelNumber;

	void Start () {
		handler = FindObjectOfType(typeof(HR_PlayerHandler)) as HR_PlayerHandler;
		// Only targetLabel2 shows at start; if targetLabel2 begins disabled, the countdown never
		// runs and the main label stays hidden.
		targetLabel.enabled = false;
	}
	
	void Update () {
		// Retries the lookup while the handler is missing, as when none existed yet at Start or it
		// was destroyed.
		if(!handler){
			handler = FindObjectOfType(typeof(HR_PlayerHandler)) as HR_PlayerHandler;
		}

		if(targetLabel2.enabled == true){
			// The countdown stops once it reaches zero; with timer 3 at 60 frames per second it
			// takes about 180 frames.
			if(timer >= 0){
				timer-=Time.deltaTime;
			}
			// This is a separate check rather than an else, so the swap happens on the same frame
			// the timer crosses zero; after that targetLabel2 is disabled and this block no longer
			// runs.
			if(timer <= 0){
				targetLabel2.enabled = false;
				targetLabel.enabled = true;
			}
		}
		// The copy happens before the switch writes this frame's goal text, so targetLabel2 lags
		// one frame; on the first frame it shows whatever text targetLabel held before.
		targetLabel2.text = targetLabel.text;
		targetcloseCalls = handler.nearMisses;
		targetspeed = handler.speed;
		targetDistance = handler.distance;
		targetpoints = handler.score;
		// Cases are grouped by stat, not by numeric order. Each case sets its goal text every
		// frame. Once its threshold is met, the case sets the completion flag, stores a per-level
		// PlayerPrefs key as 1 and raises one achievement flag. Update keeps running, so these
		// writes repeat on every later frame while the condition holds.
		switch(LevelManager.levelNumber){
		case 1://Distance lvl 2
			targetLabel.text = "TARGET : Run for 5.00 KMs";
			// The comparison is inclusive: a distance of exactly 5 completes the level, while 4.99
			// does not.
			if(targetDistance >= 5){
                General.levelComplete = true;
                // The key suffix follows the level in the case comment, not the case number: case
                // 1 writes LV2.
                PlayerPrefs.SetInt("DISTANCELV2", 1);
                LeaderboardManager.ach1 = true;
			}
			break;
		case 2://Distance lvl 3
			targetLabel.text = "TARGET : Run for 10.00 KMs";
			if(targetDistance >= 10){
                General.levelComplete = true;
                PlayerPrefs.SetInt("DISTANCELV3", 1);
                LeaderboardManager.ach2 = true;
			}
			break;
		case 3://Distance lvl 4
			targetLabel.text = "TARGET : Run for 15.00 KMs";
			if(targetDistance >= 15){
                General.levelComplete = true;
                PlayerPrefs.SetInt("DISTANCELV4", 1);
                LeaderboardManager.ach3 = true;
			}
			break;
		case 4://Distance lvl 5
			targetLabel.text = "TARGET : Run for 20.00 KMs";
			if(targetDistance >= 20){
                General.levelComplete = true;
                PlayerPrefs.SetInt("DISTANCELV5", 1);
                LeaderboardManager.ach4 = true;
			}
			break;
		case 5://Distance lvl 6
			targetLabel.text = "TARGET : Run for 30.00 KMs";
			if(targetDistance >= 30){
                General.levelComplete = true;
                PlayerPrefs.SetInt("DISTANCELV6", 1);
                LeaderboardManager.ach5 = true;
			}
			break;
		case 6://Distance lvl 7
			targetLabel.text = "TARGET : Run for 50.00 KMs";
			if(targetDistance >= 50){
                General.levelComplete = true;
                PlayerPrefs.SetInt("DISTANCELV7", 1);
                LeaderboardManager.ach6 = true;
            }
			break;
		case 7://Distance lvl 8
			targetLabel.text = "TARGET : Run for 100.00 KMs";
			if(targetDistance >= 100){
                General.levelComplete = true;
                PlayerPrefs.SetInt("DISTANCELV8", 1);
                LeaderboardManager.ach7 = true;
			}
			break;
		case 8://Distance lvl 9
			targetLabel.text = "TARGET : Run for 200.00 KMs";
			if(targetDistance >= 200){
                General.levelComplete = true;
                PlayerPrefs.SetInt("DISTANCELV9", 1);
                LeaderboardManager.ach8 = true;
			}
			break;
		case 9://Distance lvl 10
			targetLabel.text = "TARGET : Run for 400.00 KMs";
			if(targetDistance >= 400){
                General.levelComplete = true;
                PlayerPrefs.SetInt("DISTANCELV10", 1);
                LeaderboardManager.ach9 = true;
			}
			break;
		case 10://Distance lvl 11
			targetLabel.text = "TARGET : Run for 500.00 KMs";
			// Unlike the lower distance cases, reaching 500 sets no PlayerPrefs key, only the
			// completion and achievement flags.
			if(targetDistance >= 500){
                General.levelComplete = true;
                LeaderboardManager.ach10 = true;
            }
			break;
		// The close-call group compares the handler's nearMisses count; cases 31–37 have no
		// distance limit.
		case 31://CloseCall lvl 2
			targetLabel.text = "TARGET : Achieve 5 Close Calls";
			if(targetcloseCalls >= 5){
				General.levelComplete = true;
                PlayerPrefs.SetInt("OVERTAKELV2", 1);
                LeaderboardManager.ach11 = true;
            }
			break;
		case 32://CloseCall lvl 3
			targetLabel.text = "TARGET : Achieve 10 Close Calls";
			if(targetcloseCalls >= 10){
				General.levelComplete = true;
                PlayerPrefs.SetInt("OVERTAKELV3", 1);
                LeaderboardManager.ach12 = true;
			}
			break;
		case 33://CloseCall lvl 4
			targetLabel.text = "TARGET : Achieve 15 Close Calls";
			if(targetcloseCalls >= 15){
				General.levelComplete = true;
                PlayerPrefs.SetInt("OVERTAKELV4", 1);
                LeaderboardManager.ach13 = true;
            }
			break;
		case 34://CloseCall lvl 5
			targetLabel.text = "TARGET : Achieve 20 Close Calls";
			if(targetcloseCalls >= 20){
				General.levelComplete = true;
                PlayerPrefs.SetInt("OVERTAKELV5", 1);
                LeaderboardManager.ach14 = true;
            }
			break;
		case 35://CloseCall lvl 6
			targetLabel.text = "TARGET : Achieve 30 Close Calls";
			if(targetcloseCalls >= 30){
				General.levelComplete = true;
                PlayerPrefs.SetInt("OVERTAKELV6", 1);
                LeaderboardManager.ach15 = true;
            }
			break;
		case 36://CloseCall lvl 7
			targetLabel.text = "TARGET : Achieve 50 Close Calls";
			if(targetcloseCalls >= 50){
				General.levelComplete = true;
                PlayerPrefs.SetInt("OVERTAKELV7", 1);
                LeaderboardManager.ach16 = true;
            }
			break;
		case 37://CloseCall lvl 8
			targetLabel.text = "TARGET : Achieve 100 Close Calls";
			if(targetcloseCalls >= 100){
				General.levelComplete = true;
                PlayerPrefs.SetInt("OVERTAKELV8", 1);
                LeaderboardManager.ach17 = true;
            }
			break;
		case 38://CloseCall lvl 9
			targetLabel.text = "TARGET : Achieve 10 Close Calls within 5 KMs";
			// Timed variant where both checks run every frame. With 9 close calls at 5 km only
			// gameOver is set, and with 10 at 4.9 km only levelComplete. At 5 km with 10 calls,
			// both flags are set on the same frame.
			if(targetDistance >= 5){
				General.gameOver = true;
			}
			if(targetcloseCalls >= 10){
				General.levelComplete = true;
                PlayerPrefs.SetInt("OVERTAKELV9", 1);
                LeaderboardManager.ach18 = true;
            }
			break;
		case 39://CloseCall lvl 10
			targetLabel.text = "TARGET : Achieve 20 Close Calls within 10 KMs";
			if(targetDistance >= 10){
				General.gameOver = true;
			}
			if(targetcloseCalls >= 20){
				General.levelComplete = true;
                PlayerPrefs.SetInt("OVERTAKELV10", 1);
                LeaderboardManager.ach19 = true;
            }
			break;
		case 40://CloseCall lvl 11
			targetLabel.text = "TARGET : Achieve 50 Close Calls within 25 KMs";
			if(targetDistance >= 25){
				General.gameOver = true;
			}
			if(targetcloseCalls >= 50){
				General.levelComplete = true;
                LeaderboardManager.ach20 = true;
            }
			break;
		// Score group, cases 21–30, with thresholds rising from 1000 to 200000; exactly 1000
		// points completes this one.
		case 21://point lvl 2
			targetLabel.text = "TARGET : Score 1000 Points";
			if(targetpoints >= 1000){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SCORELV2", 1);
                LeaderboardManager.ach21 = true;
            }
			break;
		case 22://point lvl 3
			targetLabel.text = "TARGET : Score 2000 Points";
			if(targetpoints >= 2000){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SCORELV3", 1);
                LeaderboardManager.ach22 = true;
            }
			break;
		case 23://point lvl 4
			targetLabel.text = "TARGET : Score 5000 Points";
			if(targetpoints >= 5000){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SCORELV4", 1);
                LeaderboardManager.ach23 = true;
            }
			break;
		case 24://point lvl 5
			targetLabel.text = "TARGET : Score 8000 Points";
			if(targetpoints >= 8000){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SCORELV5", 1);
                LeaderboardManager.ach24 = true;
            }
			break;
		case 25://point lvl 6
			targetLabel.text = "TARGET : Score 10000 Points";
			if(targetpoints >= 10000){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SCORELV6", 1);
                LeaderboardManager.ach25 = true;
            }
			break;
		case 26://point lvl 7
			targetLabel.text = "TARGET : Score 20000 Points";
			if(targetpoints >= 20000){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SCORELV7", 1);
                LeaderboardManager.ach26 = true;
            }
			break;
		case 27://point lvl 8
			targetLabel.text = "TARGET : Score 50000 Points";
			if(targetpoints >= 50000){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SCORELV8", 1);
                LeaderboardManager.ach27 = true;
            }
			break;
		case 28://point lvl 9
			targetLabel.text = "TARGET : Score 100000 Points";
			if(targetpoints >= 100000){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SCORELV9", 1);
                LeaderboardManager.ach28 = true;
			}
			break;
		case 29://point lvl 10
			targetLabel.text = "TARGET : Score 150000 Points";
			if(targetpoints >= 150000){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SCORELV10", 1);
                LeaderboardManager.ach29 = true;
            }
			break;
		case 30://point lvl 11
			targetLabel.text = "TARGET : Score 200000 Points";
			if(targetpoints >= 200000){
				General.levelComplete = true;
                LeaderboardManager.ach30 = true;
            }
			break;
		// Speed group, cases 11–20: a level is met as soon as the speed reaches the target on any
		// single frame, so a brief peak is enough.
		case 11://speed lvl 2
			targetLabel.text = "TARGET : Reach 80 KM/H";
			if(targetspeed >= 80){
                General.levelComplete = true;
                PlayerPrefs.SetInt("SPEEDLV2", 1);
                LeaderboardManager.ach31 = true;
            }
			break;
		case 12://speed lvl 3
			targetLabel.text = "TARGET : Reach 100 KM/H";
			if(targetspeed >= 100){
                General.levelComplete = true;
                PlayerPrefs.SetInt("SPEEDLV3", 1);
                LeaderboardManager.ach32 = true;
			}
			break;
		case 13://speed lvl 4
			targetLabel.text = "TARGET : Reach 120 KM/H";
			if(targetspeed >= 120){
                General.levelComplete = true;
                PlayerPrefs.SetInt("SPEEDLV4", 1);
                LeaderboardManager.ach33 = true;
            }
			break;
		case 14://speed lvl 5
			targetLabel.text = "TARGET : Reach 130 KM/H";
			if(targetspeed >= 130){
                General.levelComplete = true;
                PlayerPrefs.SetInt("SPEEDLV5", 1);
                LeaderboardManager.ach34 = true;
            }
			break;
		case 15://speed lvl 6
			targetLabel.text = "TARGET : Reach 140 KM/H";
			if(targetspeed >= 140){
                General.levelComplete = true;
                PlayerPrefs.SetInt("SPEEDLV6", 1);
                LeaderboardManager.ach35 = true;
            }
			break;
		case 16://speed lvl 7
			targetLabel.text = "TARGET : Reach 150 KM/H";
			if(targetspeed >= 150){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SPEEDLV7", 1);
                LeaderboardManager.ach36 = true;
            }
			break;
		case 17://speed lvl 8
			targetLabel.text = "TARGET : Reach 160 KM/H";
			if(targetspeed >= 160){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SPEEDLV8", 1);
                LeaderboardManager.ach37 = true;
            }
			break;
		case 18://speed lvl 9
			targetLabel.text = "TARGET : Reach 170 KM/H";
			if(targetspeed >= 170){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SPEEDLV9", 1);
                LeaderboardManager.ach38 = true;
            }
			break;
		case 19://speed lvl 10
			targetLabel.text = "TARGET : Reach 180 KM/H";
			if(targetspeed >= 180){
				General.levelComplete = true;
                PlayerPrefs.SetInt("SPEEDLV10", 1);
                LeaderboardManager.ach39 = true;
            }
			break;
		case 20://speed lvl 11
			targetLabel.text = "TARGET : Reach 200 KM/H";
			if(targetspeed >= 200){
				General.levelComplete = true;
                // This key does not follow the SPEEDLV naming used by the cases above.
                PlayerPrefs.SetInt("LEVEL17", 1);
                LeaderboardManager.ach40 = true;
            }
			break;
		}
	}
}
