/*
 * On click, sends indexAvatar to the root object's OnSendToBuyAvatar handler.
 */
using UnityEngine;

public class ControlSelectAvatar : MonoBehaviour {
	public int indexAvatar;

	void OnMouseDown () {
		transform.root.SendMessage("OnSendToBuyAvatar", indexAvatar);
	}
}
