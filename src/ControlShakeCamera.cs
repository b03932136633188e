using UnityEngine;

/// <summary>
/// Receives OnSetShake on the GameManager: turns the main camera back and forth for a moment, then
/// puts its turn back. ControlCamera sets only the position, so neither undoes the other.
/// </summary>
public class ControlShakeCamera : MonoBehaviour {
	public float timeShake = 0.3f;
	public float angleShake = 3.0f;

	private float delayShake;
	private Quaternion oldRotation;

	void OnSetShake () {
		if(delayShake <= 0) {
			oldRotation = Camera.main.transform.localRotation;
		}
		delayShake = timeShake;
	}

	void FixedUpdate () {
		if(delayShake > 0) {
			delayShake -= Time.deltaTime;
			angleShake = -angleShake;
			if(delayShake > 0) {
				Camera.main.transform.localRotation = Quaternion.Euler(0.0f, 0.0f, angleShake);
			} else {
				Camera.main.transform.localRotation = oldRotation;
			}
		}
	}
}
