/*
 * Reports a perfect score to GameManager the first time this object enters a trigger tagged mid,
 * spawning pointFly at its position; hasPerfect blocks any repeat.
 */
using UnityEngine;

public class CheckPerfect : MonoBehaviour {
	public GameObject pointFly;
	private bool hasPerfect;
	void OnTriggerEnter (Collider other) {
		if (other.tag == "mid"){
			if (!hasPerfect) {
				GameObject.Find("GameManager").SendMessage("SetPerfectScore");
				if (pointFly) {
					Instantiate(pointFly, transform.position, Quaternion.identity);
				}
				hasPerfect = true;
			}
		}
	}
	void Start () {}
	
	// Update is called once per frame
	void Update () {
	}
}
