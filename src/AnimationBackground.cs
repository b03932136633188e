/*
 * Scrolls this renderer's texture sideways by accumulated time times speed; it starts paused, and
 * each call to OnSetBGGame flips the pause.
 */
using UnityEngine;

public class AnimationBackground : MonoBehaviour {
	public float speed;
	public float timeG;
	public bool stopBG;
	void Start () {
		stopBG = true;
	}
	public void OnSetBGGame () {
		stopBG = !stopBG;
	}
	void FixedUpdate () {
		if (!stopBG){
			timeG += Time.deltaTime;
			renderer.material.mainTextureOffset = new Vector2(timeG * speed, 0);
		}
	}

}
