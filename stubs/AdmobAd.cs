// Stand-in for the AdMob interstitial plug-in, an ad service that is not rebuilt: it shows no ad
// and prints the request.
using System;

public class AdmobAd {
	static AdmobAd instance;
	string unitId;

	public static AdmobAd Instance() {
		return instance ?? (instance = new AdmobAd());
	}
	public void Init(string unitId) {
		this.unitId = unitId;
	}
	public void LoadInterstitialAd() {
		Console.WriteLine("interstitial ad requested for " + unitId);
	}
}
