/*
 * Makes sure an admob-tagged object exists, reusing one found by tag or else instantiating
 * admobPref. With useDelayTime set, it repeats that check two seconds after start.
 */
using UnityEngine;

public class ControllCallAdmobInGame : MonoBehaviour {
	public GameObject admobPref;
	public GameObject currentAdmob;
	public bool useDelayTime;

	private float delayTime;

	void Start () {
		delayTime = 2.0f;
		currentAdmob = GameObject.FindGameObjectWithTag("admob");
		if(!currentAdmob && admobPref) {
			currentAdmob = (GameObject)Instantiate(admobPref);
		}
	}

	void FixedUpdate () {
		// delayTime only counts down while it is positive, so FncAdmob runs a single time.
		if(delayTime > 0 && useDelayTime) {
			delayTime -= Time.deltaTime;
			if(delayTime <= 0) {
				FncAdmob();
			}
		}
	}

	void FncAdmob () {
		currentAdmob = GameObject.FindGameObjectWithTag("admob");
		if(!currentAdmob && admobPref) {
			currentAdmob = (GameObject)Instantiate(admobPref);
		}
	}
}
