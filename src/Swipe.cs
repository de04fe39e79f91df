/*
 * Shifts this object 410 units sideways after a horizontal swipe or a press of the a or d key.
 */
using UnityEngine;
public class Swipe : MonoBehaviour
{
	public float minSwipeDistY;
	public float minSwipeDistX;
	
	private Vector2 startPos;

	void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			switch (touch.phase)
			{
			case TouchPhase.Began:
				startPos = touch.position;
				break;
				
			case TouchPhase.Ended:
				
				// This is the absolute x difference: for example, a start x of 100 and an end x of
				// 400 give 300, and if that exceeds minSwipeDistX, the sign +1 moves the object
				// +410 in local space.
				float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
				if (swipeDistHorizontal > minSwipeDistX)
				{
					float swipeValue = Mathf.Sign(touch.position.x - startPos.x);
					if (swipeValue > 0) {
						//right swipe
						transform.Translate(410,0,0);
					}
					else if (swipeValue < 0) {
						//left swipe
						transform.Translate(-410,0,0);
					}
				}
				break;
			}
		}
		if (Input.GetKeyDown("a"))
		{
			transform.Translate(410,0,0);
		}
		if (Input.GetKeyDown("d"))
		{
			transform.Translate(-410,0,0);
		}
	}
}
