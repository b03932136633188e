using UnityEngine;

public class ControlAvatarButton : MonoBehaviour {

	public GameObject avatarTable;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Tapping opens the avatar table, which must receive OnCallUp.
	/// </summary>
	void OnMouseDown () {
		avatarTable.SendMessage("OnCallUp");
	}
}
