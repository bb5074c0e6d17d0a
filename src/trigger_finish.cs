/*
 * Handles trigger entries. A finish trigger ends the level once, unless a fail is recorded or the
 * fail screen is showing, and named rotation triggers set the direction of gravity.
 */
using UnityEngine;


public class trigger_finish : MonoBehaviour {
	
	public Save_score saves;
	
	public Gamemanager manager;

	bool finished;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter (Collider other) {
		
		if (other.name == "finish trigger" && finished == false && PlayerPrefs.GetInt ("fail") != 1 && !manager.failed.activeSelf){

			finished=true;

			// Levels below 20 complete normally, and level 20 or above finishes the game.
			if(saves.lvl_num < 20){
				manager.level_complete();
			}
			else{
				manager.game_complete();
			}
				
		}
		

		if(other.transform.name=="Rot_right"){
			Physics.gravity = new Vector3(-15f,0,0);
		}
		if(other.transform.name=="Rot_up"){
			Physics.gravity = new Vector3(0,-15f,0);
		}
		if(other.transform.name=="Rot_down"){
			Physics.gravity = new Vector3(0,15f,0);
		}
		if(other.transform.name=="Rot_left"){
			Physics.gravity = new Vector3(15f,0,0);
		}
	}
}
