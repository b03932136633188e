/*
 * Clicking this object loads the scene named InGame.
 */
using UnityEngine;

public class ClickHomeControl : MonoBehaviour {
	void OnMouseDown () {
		Application.LoadLevel ("InGame");
	}
}
