/*
 * Acts as a mute toggle whose state persists under the PlayerPrefs key mute. Each click flips the
 * state, swaps which of two sprites is shown at half alpha, and sends OnSetMute with the new state
 * to audioGame.
 */
using UnityEngine;

public class ControlAudioButton : MonoBehaviour {
	public GameObject audioGame;
	public GameObject offG;
	private bool hasMute;
	void Start () {
		if (PlayerPrefs.HasKey ("mute")) {
			if (PlayerPrefs.GetInt ("mute") == 1) {
				hasMute = true;
			} else {
				hasMute = false;
			}
		}

		// Only the muted look is applied at start; the unmuted look keeps the sprites' existing
		// colors.
		if (hasMute) {
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);	
			offG.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
			PlayerPrefs.SetInt ("mute", 1);
			PlayerPrefs.Save ();
		}
	}

	void Update () {

	}

	void OnMouseDown () {
		hasMute = !hasMute;

		if (hasMute) {
			PlayerPrefs.SetInt ("mute", 1);
			PlayerPrefs.Save ();
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);	
			offG.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
		} else {
			PlayerPrefs.SetInt ("mute", 0);
			PlayerPrefs.Save ();
			gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);	
			offG.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		}

		audioGame.SendMessage ("OnSetMute", hasMute);
	}
}
