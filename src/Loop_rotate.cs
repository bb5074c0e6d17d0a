using UnityEngine;

public class Loop_rotate : MonoBehaviour {

	public int speed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates about the local negative z axis at speed degrees per second.
		transform.Rotate(Vector3.back * Time.deltaTime * speed);
	}
}
