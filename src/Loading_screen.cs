using UnityEngine;

public class Loading_screen : MonoBehaviour {

	private float actual;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Grows by 15 per second, so reaching 80 takes about 5.3 seconds.
		actual = actual + Time.deltaTime * 15;

		if(actual >= 80 ) {
			Application.LoadLevel(1);
		}

	}
}
