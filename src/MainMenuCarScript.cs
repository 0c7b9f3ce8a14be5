/*
 * Loads one car's saved speed, handling and brake upgrade values from PlayerPrefs keys built from
 * carIndex, and falls back to the configured minimums when a key is absent.
 */
using UnityEngine;

public class MainMenuCarScript : MonoBehaviour {
	public int carIndex;
	float defMaxSpeed;
	float defHandling;
	float defMaxBrake;

	public float currentUpgradeSpeed;
	public float currentUpgradeHandling;
	public float currentUpgradeBrake;

	public float mintUpgradeSpeed;
	public float minUpgradeHandling;
	public float minUpgradeBrake;

	public float maxUpgradeSpeed;
	public float maxUpgradeHandling;
	public float maxUpgradeBrake;
	// Use this for initialization
	void Awake () {
		// Keys take the form CAR<index>SPEED, so carIndex 2 reads CAR2SPEED. Awake runs before
		// Start, so scripts reading these fields in their Start see the loaded values.
		if(PlayerPrefs.HasKey("CAR" + carIndex.ToString() + "SPEED")){
			currentUpgradeSpeed = PlayerPrefs.GetFloat("CAR" + carIndex.ToString() + "SPEED");
		}else{
			currentUpgradeSpeed = mintUpgradeSpeed;
		}
		if(PlayerPrefs.HasKey("CAR" + carIndex.ToString() + "HANDLING")){
			currentUpgradeHandling = PlayerPrefs.GetFloat("CAR" + carIndex.ToString() + "HANDLING");
		}else{
			currentUpgradeHandling = minUpgradeHandling;
		}
		if(PlayerPrefs.HasKey("CAR" + carIndex.ToString() + "BRAKES")){
			currentUpgradeBrake = PlayerPrefs.GetFloat("CAR" + carIndex.ToString() + "BRAKES");
		}else{
			currentUpgradeBrake = minUpgradeBrake;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
