/*
 * Runs a map picker over four maps, each covering five levels. The current map is shown under a
 * lock overlay unless the saved level number falls within that map's range. Picking an unlocked
 * map loads the Levels scene and sets lvl_num to that map's first level.
 */
using UnityEngine;

public class Menu_script : MonoBehaviour {
public	Save_score saves;
public	GameObject menu;
public	GameObject  level_selection;
public	GameObject  map1;
public	GameObject  map2;
public	GameObject  map3;
public	GameObject  map4;
public	GameObject  locky;
public int map_num;
	// Use this for initialization
	void Start () {
		// The save is loaded only when the stored level number is above 1. Otherwise saves keeps
		// its own starting values.
		if(PlayerPrefs.GetInt("lvl_num")>1){
			saves.load_game();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void	start_game(){
		Application.LoadLevel("Levels");
	}
	public void more_games(){
		saves.more_games();
	}
	public void detect_levels(){
	map1.SetActive(false);
	map2.SetActive(false);
	map3.SetActive(false);
	map4.SetActive(false);
	// The lock starts on. Map 1 always clears it, and maps 2 to 4 clear it only while lvl_num is
	// within their five levels, so lvl_num 12 unlocks map 3 alone. A map_num outside 1 to 4 leaves
	// every map hidden and the lock shown.
	locky.SetActive(true);
	if(map_num==1){
	locky.SetActive(false);
	map1.SetActive(true);
	}
	if(map_num==2){
	map2.SetActive(true);
		if(saves.lvl_num>5 && saves.lvl_num<=10 ){
			locky.SetActive(false);
		}
	}
	if(map_num==3){
	map3.SetActive(true);
		if(saves.lvl_num>10 && saves.lvl_num<=15 ){
			locky.SetActive(false);
		}
	}
	if(map_num==4){
	map4.SetActive(true);
		if(saves.lvl_num>15 && saves.lvl_num<=20 ){
			locky.SetActive(false);
		}
	}
	}
	public void	next_map(){
		// Wraps from 4 back to 1.
		if(map_num<4){
		map_num++;
		}else{
		map_num=1;
		}
		detect_levels();
	}
	public void prev_map(){
		// Wraps from 1 round to 4.
		if(map_num>1){
			map_num--;
		}else{
			map_num=4;
		}
		detect_levels();
		}
	public void select_map(){
		if(map_num==1){
			Application.LoadLevel("Levels");
			saves.lvl_num=1;
		}
		// For example, map 2 with lvl_num 8 loads Levels and resets lvl_num to 6, while lvl_num 3
		// does nothing.
		if(map_num==2 && saves.lvl_num>5 && saves.lvl_num<=10){
			Application.LoadLevel("Levels");
			saves.lvl_num=6;
		}
		if(map_num==3 && saves.lvl_num>10 && saves.lvl_num<=15){
			Application.LoadLevel("Levels");
			saves.lvl_num=11;
		}
		if(map_num==4 && saves.lvl_num>15 && saves.lvl_num<=20){
			Application.LoadLevel("Levels");
			saves.lvl_num=16;
		}
	}
}
