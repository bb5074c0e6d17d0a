using UnityEngine;

public class textureChange : MonoBehaviour {

	public Save_score saves;

	public Material[] materials;
	// Use this for initialization
	void Start () {
		transform.renderer.material = materials[(saves.lvl_num - 1) / 5];
	}
	
	// Update is called once per frame
	void Update () {}
}
