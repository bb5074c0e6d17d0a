/*
 * Keeps a level number across scene loads, saving and reading it through PlayerPrefs under one
 * key.
 */
using UnityEngine;

public class Save_score : MonoBehaviour {

	public bool fin;
	public int lvl_num=1;
	// Use this for initialization

	void Awake(){
		DontDestroyOnLoad(gameObject);
	}
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
    }

	public void save_progress(){

		PlayerPrefs.SetInt ("lvl_num",lvl_num);
	}
	public void load_game(){
		// Yields 0 if the key was never saved.
		lvl_num=PlayerPrefs.GetInt("lvl_num");
	}
	public void assign_vars(){
		// Resets saved progress to level 1 without changing lvl_num.
		PlayerPrefs.SetInt("lvl_num",1);
	}
	public void more_games(){
		try{
			Application.OpenURL("market://search?q=pub:JalbeRex");

		}
		catch{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=JalbeRex");
		}
	}
}
