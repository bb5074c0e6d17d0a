using UnityEngine;

public class Loading_screen : MonoBehaviour {

	private float progress;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Grows by 15 per second, so reaching 80 takes about 5.3 seconds.
		progress = progress + Time.deltaTime * 15;

		if(progress >= 80 ) {
			Application.LoadLevel(1);
		}

	}
}
