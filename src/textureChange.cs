using UnityEngine;

public class textureChange : MonoBehaviour {

	public Save_score saves;

	public Material[] materials;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {}
}
