/*
 * Checks every active touch each frame. When a touch lands on this object's GUITexture, it sends
 * OnTouchBegan or OnTouchEnded to the components on this object, based on that touch's phase.
 */
using UnityEngine;

public class TouchButton : MonoBehaviour {

	public int currTouch;
	private Ray ray;
	private RaycastHit rayCast= new RaycastHit();

	public void Update() {
		if( Input.touches.Length <= 0 ) {
		} else {
			for (int i = 0; i < Input.touchCount; i++) {
				// After the loop this keeps the last index checked, so with two touches it ends as
				// 1.
				currTouch = i;
				
				//GUITexture
				if (guiTexture != null) {
					// HitTest takes screen coordinates, the same space as touch positions, so the
					// touch position can be passed without conversion.
					if (guiTexture.HitTest(Input.GetTouch(i).position)) {
						if(Input.GetTouch(i).phase == TouchPhase.Began ) {
							SendMessage("OnTouchBegan");
						}
						if(Input.GetTouch(i).phase == TouchPhase.Ended ) {
							SendMessage("OnTouchEnded");
						}
						if(Input.GetTouch(i).phase == TouchPhase.Moved ) {
						}
						if(Input.GetTouch(i).phase == TouchPhase.Stationary ) {
						}
					}
				}
				
				//GameObject with Collider
				ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				switch( Input.GetTouch(i).phase ) {
				case TouchPhase.Began:
					if( Physics.Raycast(ray, out rayCast) ) {
					}
					break;
				case TouchPhase.Moved:
					if( Physics.Raycast(ray, out rayCast) ) {
					}
					break;
				case TouchPhase.Ended:
					if( Physics.Raycast(ray, out rayCast) ) {
					}
					break;
				case TouchPhase.Stationary:
					if( Physics.Raycast(ray, out rayCast) ) {
					}
					break;
				}
			}
		}
	}
}
