/*
 * Forwards touch began and ended messages to the parent as OnTouchDown and OnTouchUp.
 */
using UnityEngine;

public class ControlTouchGame : MonoBehaviour {

	void OnTouchBegan () {
		transform.parent.SendMessage("OnTouchDown");
	}

	void OnTouchEnded () {
		transform.parent.SendMessage("OnTouchUp");
	}
}
