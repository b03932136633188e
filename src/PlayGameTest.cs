/*
 * Activates Google Play Games and signs in the local user. If more than 100 candy are saved, it
 * reports and increments an achievement, then shows a button that dismisses itself.
 */
using UnityEngine;
using GooglePlayGames;

public class PlayGameTest : MonoBehaviour {
	private int coins;
	public string AchivementID;
	private bool AchiTest = false;
	private static System.Action<bool> gl;
	private static PlayGameTest instanceP = null;


	void Awake() {
		if (instanceP) {
			DestroyImmediate (gameObject);
		} else {
			instanceP = this;
			DontDestroyOnLoad (gameObject);
		}
	}
	void Start () {
		PlayGamesPlatform.DebugLogEnabled = true;
		PlayGamesPlatform.Activate(); 
		Social.localUser.Authenticate((bool success) => {
			// Candy is read inside the sign-in callback, so it runs once authentication has
			// finished.
			coins = PlayerPrefs.GetInt ("candy", 0);
			if (coins > 100) {// test luon
				Social.ReportProgress (AchivementID, 100.0f, (bool success) => {
					(Social.Active as GooglePlayGames.PlayGamesPlatform)
						.IncrementAchievement (AchivementID, 5, (bool c) => {
						// This is set only after the increment callback fires, and it makes OnGUI
						// draw the button.
						AchiTest = true;
					});
				});
			}
		});
	}
	void OnGUI () {
		if (AchiTest){
			if (GUI.Button (new Rect (10, 100, 200, 50), "Achievement Actived")) {
				AchiTest = false;
			}
		}
	}
}
