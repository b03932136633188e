/*
 * Keeps a single ad controller alive across scene loads and grabs its AdMobPlugin component. It
 * subscribes to the plugin's interstitial-loaded event only while enabled.
 */
using UnityEngine;

public class ControlAdmob : MonoBehaviour {
	public string AD_UNIT_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
	public string INTERSTIAL_ID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

	private AdMobPlugin admob;
	private int countTimes;//tinh so lan gameover
	public bool hidden = true;

	private static ControlAdmob instance = null;
	void Awake() {
		// A copy brought in by a later scene destroys itself, so the first instance stays.
		if (instance) {
			DestroyImmediate (gameObject);
		} else {
			instance = this;
			DontDestroyOnLoad (gameObject);
		}
	}
	public void Start () {
		admob = GetComponent<AdMobPlugin> ();		
		if (hidden) {
			hidden = false;
		}
	}
	
	public void OnCallFirstInterstitial () {
	}
	public void OnEnable () {
		AdMobPlugin.InterstitialLoaded += HandleInterstitialLoaded;
	}

	public void OnDisable () {
		AdMobPlugin.InterstitialLoaded -= HandleInterstitialLoaded;
	}
	public void HandleInterstitialLoaded () {}
	public void OnCallAdmobWhenPause () {
	}
	public void OnCallInterstitialWell () {
		// After successive calls the counter reads 1, 0, 1, 0, so every second call resets it.
		countTimes++;
		if (countTimes >= 2){
			countTimes = 0;
		}
	}
	public void OnCallInterstitialWhenDead () {
	}
}
