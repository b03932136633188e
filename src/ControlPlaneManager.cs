using UnityEngine;

/// <summary>
/// The tutorial's planeManager: on OnSetCrash it slides left in step with the player, carrying the
/// planes and the tube parented to it; on OnStopCrash it stops and goes back to where it started.
/// </summary>
public class ControlPlaneManager : MonoBehaviour {
	public float speedCrash = 0.04f;

	private bool hasCrash;
	private Vector3 startPos;

	void Start () {
		startPos = transform.position;
	}

	void OnSetCrash () {
		hasCrash = true;
	}

	void OnStopCrash () {
		hasCrash = false;
		transform.position = startPos;
	}

	void FixedUpdate () {
		if(hasCrash) {
			transform.Translate(-speedCrash, 0.0f, 0.0f);
		}
	}
}
