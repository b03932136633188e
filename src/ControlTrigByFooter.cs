/*
 * Watches the player's feet. It counts overlapping plane colliders, notes tube contact and reports
 * changes to the manager-tagged object.
 */
using UnityEngine;

public class ControlTrigByFooter : MonoBehaviour {
	private bool hasTube;
	private bool hasPlane;
	private bool hasFall;
	private float countPlane;

	// Use this for initialization
	void Start () {
		hasTube = false;
		hasPlane = true;
	}

	public float OnGetCountPlane () {
		return countPlane;
	}

	void OnTriggerEnter (Collider other) {
		if(other.tag == "tube") {
			hasTube = true;
		}
		if(other.tag == "plane") {
			countPlane++;
		}
	}

	/// <summary>
	/// Leaving a tube resets the player's height and then checks for ground. Leaving a plane lowers
	/// the count and sends OnSetMove2.
	/// </summary>
	void OnTriggerExit (Collider other) {
		if(other.tag == "tube") {
			hasTube = false;
			GameObject.FindGameObjectWithTag("manager").SendMessage("OnSetPosYPlayerReturn");
			OnCheckInPlane();
		}
		if(other.tag == "plane") {
			countPlane--;		
			GameObject.FindGameObjectWithTag("manager").SendMessage("OnSetMove2");
		}
	}

	/// <summary>
	/// A countPlane below 1 means no plane is overlapped. hasFall lets OnSetFall fire at most once
	/// per instance.
	/// </summary>
	void OnCheckInPlane () {
		if(!hasFall && countPlane < 1) {
			hasFall = true;
			GameObject.FindGameObjectWithTag("manager").SendMessage("OnSetFall");
		}
	}
}
