/*
 * On the OnDestroyPlane message, destroys the assigned boxPlane object if one is set.
 */
using UnityEngine;

public class ControlPlane : MonoBehaviour {

	public GameObject boxPlane;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnDestroyPlane () {
		if(boxPlane) {
			Destroy(boxPlane.gameObject);
		}
	}
}
