/*
 * Once OnSetCameraMove arrives, slides the camera right by speedMove each physics step until x
 * reaches 0. It then snaps the whole position to the origin and, only once, sends OnActiveTouch to
 * the GameManager object.
 */
using UnityEngine;

public class ControlCamera : MonoBehaviour {

	public bool hasMove;
	public bool firstActive;
	public float speedMove = 0.02f;

	// Use this for initialization
	void Start () {
		hasMove = false;
	}

	void OnSetCameraMove () {
		if(!hasMove) {
			hasMove = true;
		}
	}
	
	void FixedUpdate () {
		if(hasMove) {
			if(transform.position.x < 0.0f) {
				transform.Translate(speedMove, 0.0f, 0.0f);
			} else {
				transform.position = Vector3.zero;
				if(!firstActive) {
					firstActive = true;
					GameObject.Find("GameManager").SendMessage("OnActiveTouch");
				}
			}
		}
	}
}
