/*
 * Spins four wheel transforms 2 degrees per frame about their X axis and drives the car forward at
 * 10 units per second in its local space.
 */
using UnityEngine;

public class MainScreenCar : MonoBehaviour {

	public Transform FL;
	public Transform FR;
	public Transform RL;
	public Transform RR;


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		FL.transform.Rotate(2,0,0);
		FR.transform.Rotate(2,0,0);
		RL.transform.Rotate(2,0,0);
		RR.transform.Rotate(2,0,0);
		transform.Translate (Vector3.forward * Time.deltaTime * 10);
	}
}
