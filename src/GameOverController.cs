/*
 * Reads the round's score from ControllScores on the GameManager object, keeps the higher of it
 * and the best stored in PlayerPrefs, shows both on TextMesh labels, and reports the best to the
 * Social leaderboard.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GameOverController : MonoBehaviour {

	public GameObject scoreText;
	public GameObject bestText;

	private GameObject admobCtr;

	private int score;
	private int best;
	// Use this for initialization
	void Start () {
		score = GameObject.Find ("GameManager").transform.GetComponent<ControllScores>().OnGetScore();

		if (PlayerPrefs.HasKey ("score")) {
			best = PlayerPrefs.GetInt ("score");
		}

		// Ties leave the stored best unchanged; best is 0 when no key exists, so any positive
		// score is saved.
		if (score > best) {
			best = score;
			PlayerPrefs.SetInt ("score", best);
			PlayerPrefs.Save();
		}
		//--Goi text
		CallGraphicText();

		admobCtr = GameObject.FindGameObjectWithTag("admob");
		if(admobCtr){
		}

		PostScore();
	}

	private void CallGraphicText() {
		if (scoreText && bestText) {
			scoreText.GetComponent<TextMesh>().text = score.ToString();
			bestText.GetComponent<TextMesh>().text = best.ToString();
		}
	}
	private bool hasPost;

	private void PostScore() {
		//---Coi trong phong thi post cai diem nay len goong
		StartCoroutine(WaitAndPrint());

		// Sends best rather than score, and the callback ignores success.
		Social.ReportScore (best, "LEADERBOARD_ID_PLACEHOLDER", (bool success) => {
		});
	}

	void OnGUI() {
		if (hasPost) {
			hasPost = false;
		}
	}

	System.Collections.IEnumerator WaitAndPrint() {
		yield return new WaitForSeconds(2f);
		hasPost = true;
	}

}
