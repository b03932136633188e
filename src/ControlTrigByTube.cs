/*
 * Counts overlapping end-tagged colliders and sends OnWillFall to the manager whenever entering
 * one leaves the count positive.
 */
using UnityEngine;

public class ControlTrigByTube : MonoBehaviour {
	private int count;
	
	void OnTriggerExit (Collider other) {
		if(other.tag == "end") {
			count--;
		}
	}

	void OnTriggerEnter (Collider other) {
		if(other.tag == "end") {
			count++;
			if(count > 0) {
				GameObject.FindGameObjectWithTag("manager").SendMessage("OnWillFall");
			}
		}
	}
}
