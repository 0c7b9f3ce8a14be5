// Stand-in for the racing kit's player car handler, which is not in this repository: driving
// physics and traffic are not rebuilt. It holds the live stats that LevelManager reads, which the
// host (playing the driver) sets.
using UnityEngine;

public class HR_PlayerHandler : MonoBehaviour {
	public int nearMisses;
	public float speed;		// km/h
	public float distance;	// km
	public float score;
}
