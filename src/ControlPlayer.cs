/*
 * Drives the player's Animator with run, kick and idle triggers. It also adjusts the graphic
 * child's rotation, scale and height when messages ask it to.
 */
using UnityEngine;

public class ControlPlayer : MonoBehaviour {
	public GameObject graphicG;
	public GameObject headG;
	public Animator anim;
	public float posYCurrent = -0.125f;
	public float posYFlip = -0.5725f;
	
	// Use this for initialization
	void Start () {
	
	}

	void OnSetRun () {
		anim.SetTrigger("run");
	}

	void OnSetKick () {
		anim.SetTrigger("kick");
	}

	void OnSetIdle () {
		anim.SetTrigger("idle");
	}

	/// <summary>
	/// Turns the graphic 180 degrees about z; this method does not restore that rotation.
	/// </summary>
	void OnSetRotate () {
		graphicG.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 180.0f);
	}

	/// <summary>
	/// Flipping makes the graphic's y scale negative and moves it to posYFlip, with the head at y
	/// -0.6. Unflipping restores a positive scale, posYCurrent and head y -0.1. Only y positions
	/// change; x and z stay as they are.
	/// </summary>
	void OnSetFlip (bool flip) {
		if(flip) {
			graphicG.transform.localScale = new Vector3(0.6f, -0.7f, 1.0f);
			graphicG.transform.localPosition = new Vector3(graphicG.transform.localPosition.x, posYFlip, graphicG.transform.localPosition.z);
			if(headG) {
				headG.transform.localPosition = new Vector3(headG.transform.localPosition.x, -0.6f, headG.transform.localPosition.z);
			}
		} else {
			graphicG.transform.localScale = new Vector3(0.6f, 0.7f, 1.0f);
			graphicG.transform.localPosition = new Vector3(graphicG.transform.localPosition.x, posYCurrent, graphicG.transform.localPosition.z);
			if(headG) {
				headG.transform.localPosition = new Vector3(headG.transform.localPosition.x, -0.1f, headG.transform.localPosition.z);
			}
		}
	}
}
