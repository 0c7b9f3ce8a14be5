/*
 * Each frame copies another GameObject's world rotation onto this transform.
 */
using UnityEngine;

public class WheelScript : MonoBehaviour
{
	public GameObject wheel;
	void Start ()
	{
	
	}
	
	void Update ()
	{
		transform.rotation = wheel.transform.rotation;
	}
}
