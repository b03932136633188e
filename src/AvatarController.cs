/*
 * Spends saved candy to unlock avatars and slides this panel between y 0 and -8.5. Candy and the
 * avatar level persist in PlayerPrefs. OnCallUp toggles hasUp and reloads candy; Escape or
 * WhenOnMouseUp clear hasUp. FixedUpdate then moves the panel 0.5 units per step toward the
 * matching end.
 */
using UnityEngine;

public class AvatarController : MonoBehaviour {
	public GameObject candyText;
	private int candy;

	private int avatar;
	private bool hasUp;
	public GameObject[] CharViewBuy;
	void Start () {
		if (PlayerPrefs.HasKey ("candy")) {
			candy = PlayerPrefs.GetInt ("candy");
		}

		if (candyText) {
			candyText.GetComponent<TextMesh> ().text = candy.ToString ();
		}

		if (PlayerPrefs.HasKey ("avatar")) {
			avatar = PlayerPrefs.GetInt ("avatar");
		}

		// Avatar level n hides the first n buy views; for example, level 2 hides indices 0 and 1.
		for (int i = 0; i < avatar; i++) {
			CharViewBuy [i].SetActive (false);
		}

	}

	void OnSelectCharacter (int c) {
		GameObject.Find ("GameManager").SendMessage ("OnSelectCharacter", c);
	}

	void OnSendToBuyAvatar (int m) {
		if (m <= candy) {
			candy = candy - m;
			if (candyText) {
				candyText.GetComponent<TextMesh>().text = candy.ToString ();
			}
			PlayerPrefs.SetInt ("candy", candy);
			PlayerPrefs.Save ();

			// Only the prices 20 and 50 unlock an avatar, and any affordable amount still deducts
			// candy.
			if (m == 20){
				CharViewBuy[0].SetActive (false);
				PlayerPrefs.SetInt ("avatar", 1);
			} else if (m == 50){
				CharViewBuy[1].SetActive (false);
				PlayerPrefs.SetInt ("avatar", 2);
			}
		}
	}
	void Update () {
		if (Input.GetKey (KeyCode.Escape)) {
			if (hasUp) {
				hasUp = false;
			}
		}
	}
	void OnCallUp () {
		hasUp = !hasUp;
		if (hasUp) {
			if (PlayerPrefs.HasKey ("candy")) {
				candy = PlayerPrefs.GetInt ("candy");

				if (candyText) {
					candyText.GetComponent<TextMesh> ().text = candy.ToString ();
				}
			}
		}
	}
	void WhenOnMouseUp () {
		if (hasUp) {
			hasUp = false;
		}
	}
	void FixedUpdate () {
		if (hasUp) {
			if (transform.position.y < 0){
				transform.Translate(0, 0.5f, 0);
			}
		}
		else{
			if (transform.position.y > -8.5){
				transform.Translate(0, -0.5f, 0);
			}
		}
	}
}
