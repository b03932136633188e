/*
 * Keeps the run score and the candy total and shows each in its GUIText. Candy is loaded from
 * PlayerPrefs at start and saved there on every pickup, while the score lives only in memory.
 */
using UnityEngine;

public class ControllScores : MonoBehaviour {
	public GameObject scoreText;
	public GameObject candyText;

	private int score;
	private int candy;

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("candy")) {
			candy = PlayerPrefs.GetInt("candy");
		}
		if(candyText) {
			candyText.guiText.text = candy.ToString();
		}
	}

	void OnSetCandy () {
		candy++;
		if(candyText) {
			candyText.guiText.text = candy.ToString();
		}
		// Saving right away means each new total persists even if play stops just after a pickup.
		PlayerPrefs.SetInt("candy", candy);
		PlayerPrefs.Save();
	}

	void OnSetPerfect () {
		score++;
		if(scoreText) {
			scoreText.guiText.text = score.ToString();
		}
	}

	public int OnGetScore () {
		return score;
	}

	void OnSetScore () {
		score++;
		if(scoreText) {
			scoreText.guiText.text = score.ToString();
		}
	}
}
