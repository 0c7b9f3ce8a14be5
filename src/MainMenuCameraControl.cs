using UnityEngine;

/// <summary>
/// Pinch zoom for the menu camera, driven through the field of view.
/// </summary>
public class MainMenuCameraControl : MonoBehaviour {
	public float perspectiveZoomSpeed = 0.1f;        // The rate of change of the field of view in perspective mode.
	/// <summary>
	/// Only the perspective speed is applied, so an orthographic camera does not zoom with this
	/// script.
	/// </summary>
	public float orthoZoomSpeed = 0.1f;

	void Update () {
		// If there are two touches on the device...
		if (Input.touchCount == 2)
		{
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
			
			
			// Change the field of view based on the change in distance between the touches.
			GetComponent<Camera>().fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
			
			// Clamp the field of view to make sure it's between 15 and 30.
			GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView, 15, 30);
		}
	}
}
