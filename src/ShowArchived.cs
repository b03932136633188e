/*
 * Opens the platform achievements screen when this object's collider is pressed.
 */
using UnityEngine;

public class ShowArchived : MonoBehaviour {

	void OnClick () {
	
	}
	
	void OnMouseDown () {
	
		
		Social.ShowAchievementsUI();
	}
}
