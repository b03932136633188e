/*
 * Clicking this object opens the game's store listing URL.
 */
using UnityEngine;

public class ClickBttnRate : MonoBehaviour {
	void OnMouseDown () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.SmartHero");
	}
}
