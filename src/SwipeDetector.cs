/*
 * Turns a horizontal swipe of the first touch into next-car or previous-car commands on a
 * MenuScript on the same GameObject.
 */
using UnityEngine;

public class SwipeDetector : MonoBehaviour 
{
	public float minSwipeDistY;
	public float minSwipeDistX;

	Vector2 startPos;
	
	void Update() 
	{
		if(Input.touchCount > 0)
		{
			// Only the first touch is tracked; startPos is kept between frames, from Began to
			// Ended.
			Touch touch = Input.touches[0];
			
			switch (touch.phase) 
			{ 
			case TouchPhase.Began: 
				startPos = touch.position; 
				break;

			case TouchPhase.Ended: 
				float swipeDistVertical = (new Vector3(0.0f, touch.position.y, 0.0f) - new Vector3(0.0f, startPos.y, 0.0f)).magnitude;
				if (swipeDistVertical > minSwipeDistY) { 
					float swipeValue = Mathf.Sign(touch.position.y - startPos.y); 
					if (swipeValue > 0)//up swipe 
					{
					} 
					else if (swipeValue < 0)//down swipe 
					{
					} 
				} 
				 
				// The axes are tested separately and strictly; example: start x 100, end x 300 and
				// minSwipeDistX 150 give 200 > 150, so NextCarButton runs.
				float swipeDistHorizontal = (new Vector3(touch.position.x, 0.0f, 0.0f) - new Vector3(startPos.x, 0.0f, 0.0f)).magnitude; 
				if (swipeDistHorizontal > minSwipeDistX) { 
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x); 
					if (swipeValue > 0) {
						gameObject.GetComponent<MenuScript>().NextCarButton();
					} 
					else if (swipeValue < 0) {
						gameObject.GetComponent<MenuScript>().PreviousCarButton();
					} 
				} 
				break;
			}
		}
	}
}
