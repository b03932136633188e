/*
 * On creation, spawns one perfectT copy at y 0.25. The object then rises at speedFly units per
 * second and destroys itself once its y reaches 0.5.
 */
using UnityEngine;

public class ControlPointFlyEffect : MonoBehaviour {

	public float speedFly;
	public GameObject perfectT;

	// Use this for initialization
	void Start () {
		Instantiate(perfectT, new Vector3(transform.position.x, 0.25f, transform.position.z), Quaternion.identity);
	}
	
	void FixedUpdate () {
		if(transform.position.y < 0.5f) {
			transform.Translate(0.0f, speedFly * Time.deltaTime, 0.0f);
		} else {
			Destroy(gameObject);
		}
	}
}
