using UnityEngine;

/// <summary>
/// Chase camera that eases toward a point behind the target and at a set height, then looks at it.
/// </summary>
public class SmoothFollowCSharp : MonoBehaviour {
	
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	void Start ()
	{
	}
	
	void LateUpdate ()
	{
		// Falls back to the object tagged Player each frame while no target is assigned.
		if (!target)
        {
			target = GameObject.FindGameObjectWithTag("Player").transform;
		}
		
		// Calculate the current rotation angles
		float wantedRotationAngle = target.eulerAngles.y - 30;
		float wantedHeight = target.position.y + height;
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// The damping times deltaTime is the fraction of the gap closed this frame; at 3 and 60
		// fps, about 5 percent.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);	
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// Convert the angle into a rotation 
		Quaternion currentRotation = Quaternion.Euler (0,currentRotationAngle, 0);

		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target  
		transform.position = target.position;
		// The camera is first placed on the target and then moved distance units back along the
		// eased heading.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		// Always look at the target	
		transform.LookAt(target);
	}
}
