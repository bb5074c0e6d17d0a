/*
 * Shows the one level marker that matches the saved level number when the scene starts. It reads
 * lvl_num from the shared save object once, in Start.
 */
using UnityEngine;

public class Level_selection : MonoBehaviour {
public Save_score saves;
public	GameObject  lvl1;
public	GameObject  lvl2;
public	GameObject  lvl3;
public	GameObject  lvl4;
public	GameObject  lvl5;
public	GameObject  lvl6;
public	GameObject  lvl7;
public	GameObject  lvl8;
public	GameObject  lvl9;
public	GameObject  lvl10;
public	GameObject  lvl11;
public	GameObject  lvl12;
public	GameObject  lvl13;
public	GameObject  lvl14;
public	GameObject  lvl15;
public	GameObject  lvl16;
public	GameObject  lvl17;
public	GameObject  lvl18;
public	GameObject  lvl19;
public	GameObject  lvl20;
	// Use this for initialization
	void Start () {
		// This only ever activates. Markers for other numbers keep whatever state the scene gave
		// them, and an lvl_num outside 1 to 20 activates none. For example, lvl_num 7 passes only
		// the seventh test, so only lvl7 is shown. Changing lvl_num later has no effect until the
		// scene restarts.
		if(saves.lvl_num==1){
		lvl1.SetActive(true);
		}
		if(saves.lvl_num==2){
		lvl2.SetActive(true);
		}
		if(saves.lvl_num==3){
		lvl3.SetActive(true);
		}
		if(saves.lvl_num==4){
		lvl4.SetActive(true);
		}
		if(saves.lvl_num==5){
		lvl5.SetActive(true);
		}
		if(saves.lvl_num==6){
		lvl6.SetActive(true);
		}
		if(saves.lvl_num==7){
		lvl7.SetActive(true);
		}
		if(saves.lvl_num==8){
		lvl8.SetActive(true);
		}
		if(saves.lvl_num==9){
		lvl9.SetActive(true);
		}
		if(saves.lvl_num==10){
		lvl10.SetActive(true);
		}
		if(saves.lvl_num==11){
		lvl11.SetActive(true);
		}
		if(saves.lvl_num==12){
		lvl12.SetActive(true);
		}
		if(saves.lvl_num==13){
		lvl13.SetActive(true);
		}
		if(saves.lvl_num==14){
		lvl14.SetActive(true);
		}
		if(saves.lvl_num==15){
		lvl15.SetActive(true);
		}
		if(saves.lvl_num==16){
		lvl16.SetActive(true);
		}
		if(saves.lvl_num==17){
		lvl17.SetActive(true);
		}
		if(saves.lvl_num==18){
		lvl18.SetActive(true);
		}
		if(saves.lvl_num==19){
		lvl19.SetActive(true);
		}
		if(saves.lvl_num==20){
		lvl20.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
