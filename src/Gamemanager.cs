using UnityEngine;

public class Gamemanager : MonoBehaviour {
public	Save_score  saves;
public	GameObject  complete;
public	GameObject  failed;
public	GameObject  game_c;

	// Use this for initialization
	void Start () {
		// The "fail" key is a flag that other scripts set to 1. Clearing it here stops a value
		// left from an earlier run from opening the failed panel.
		PlayerPrefs.SetInt("fail", 0);
		complete.SetActive(false);
		failed.SetActive(false);
		game_c.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	if(PlayerPrefs.GetInt("fail")==1){
		// The flag is cleared before the panel opens, so the panel fires once and not on every
		// frame.
		PlayerPrefs.SetInt("fail",0);
		level_failed();
		}
	}
	public void	level_complete(){
	    complete.SetActive(true);
	    AdmobAd.Instance().Init("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	     //unitId is get in admob.com mobile Interstitial ad
	    AdmobAd.Instance().LoadInterstitialAd();
	     Object.Instantiate(Resources.Load("housead"));
	    }
	public void level_failed(){
		failed.SetActive(true);
		AdmobAd.Instance().Init("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	     //unitId is get in admob.com mobile Interstitial ad
	    AdmobAd.Instance().LoadInterstitialAd();
	     Object.Instantiate(Resources.Load("housead"));
	}
	public void game_complete(){
		game_c.SetActive(true);
		AdmobAd.Instance().Init("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	     //unitId is get in admob.com mobile Interstitial ad
	    AdmobAd.Instance().LoadInterstitialAd();
	     Object.Instantiate(Resources.Load("housead"));
	}
	public void next_level(){
		// Progress is advanced and saved before the same scene reloads.
		saves.lvl_num++;
		saves.save_progress();
		Application.LoadLevel(Application.loadedLevel);
	}
	public void retry_level(){
		Application.LoadLevel(Application.loadedLevel);
	}
	public void game_replay(){
	saves.lvl_num=1;
	saves.save_progress();
		Application.LoadLevel(Application.loadedLevel);
	}
	public void more_games(){
		saves.more_games();
	}
}
