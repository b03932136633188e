/*
 * Passes a mouse release on this object to the root's WhenOnMouseUp handler.
 */
using UnityEngine;

public class TapBGOffAvatar : MonoBehaviour {

	void OnMouseUp() {
		transform.root.SendMessage("WhenOnMouseUp");
        }
}
