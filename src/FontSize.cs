using UnityEngine;

public class FontSize : MonoBehaviour {

	public float percent;

	private int size;


	// Use this for initialization
	void Start () {
		if (percent == 0)
			percent = 15;

		// Zero percent falls back to 15, so a 1080-pixel-wide screen gets 1080/15 = 72, floored.
		size = Mathf.FloorToInt(Screen.width/percent);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI () {
		this.gameObject.guiText.fontSize = size;

	}
}
