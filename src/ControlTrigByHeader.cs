/*
 * Handles what the player's head touches. A plane makes the manager shake, fall and play the click
 * sound. A candy is destroyed, counted and given its sound.
 */
using UnityEngine;

public class ControlTrigByHeader : MonoBehaviour {

	void OnTriggerEnter (Collider other) {
		if(other.tag == "plane") {
			GameObject.FindGameObjectWithTag("manager").SendMessage("OnSetShake");
			GameObject.FindGameObjectWithTag("manager").SendMessage("OnSetFall");
			GameObject.FindGameObjectWithTag("manager").SendMessage("CallClickAudioGame");
		}
		if(other.tag == "candy") {
			Destroy(other.gameObject);
			GameObject.FindGameObjectWithTag("manager").SendMessage("OnSetCandy");
			GameObject.FindGameObjectWithTag("manager").SendMessage("CallCandyAudioGame");
		}
	}
	
}
