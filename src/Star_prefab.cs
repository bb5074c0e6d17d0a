/*
 * Spins a collectible star. On any trigger entry it spawns particles, hides itself and adds one to
 * the saved coin count.
 */
using UnityEngine;

public class Star_prefab : MonoBehaviour {

	public Save_score saves;

	public Transform particles;
	
	private int speed = 50;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.up * Time.deltaTime * speed);
		}
	
	void OnTriggerEnter (Collider other) {

		Instantiate(particles, transform.position, Quaternion.identity);

		// Disabling the collider stops repeat pickups.
		transform.collider.enabled = false;
		
		transform.renderer.enabled=false;
		add_coin();
		}
	
	void add_coin () {
		PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + 1);
	}
		}
