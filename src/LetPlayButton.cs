/*
 * Clicking this object sets the passplay preference and loads InGame.
 */
using UnityEngine;

public class LetPlayButton : MonoBehaviour {
	void OnMouseUp () {
		PlayerPrefs.SetInt ("passplay", 1);
		// Writes the flag to storage before the scene changes.
		PlayerPrefs.Save ();
		Application.LoadLevel ("InGame");
	}
}
