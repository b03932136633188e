/*
 * On start, picks a random name from colorM, loads that material from Resources/Materials and
 * applies it to graphic. Any material not named BG1 deactivates InativeSun.
 */
using UnityEngine;

public class ControlRandomMaterials : MonoBehaviour {

	public string[] colorM;
	public GameObject graphic;
	public GameObject InativeSun;

	// Use this for initialization
	void Start () {
		if(colorM.Length > 0 && graphic) {
			Material material = (Material)Resources.Load("Materials/" + colorM[Random.Range(0, colorM.Length)]);
			graphic.GetComponent<MeshRenderer>().material = material;
			if(material.name != "BG1") {
				InativeSun.SetActive(false);
			}
		}
	}
}
