// Stand-in for the ad networks' manager: it shows no ad, it only writes which one the game asked for.
using System;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();

	public void HideBanner () {
		Console.WriteLine ("ad banner hidden");
	}

	public void CompleteAd_Unity_Admob_Applovin_StartAppIntertitial () {
		Console.WriteLine ("ad level complete");
	}

	public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp () {
		Console.WriteLine ("ad level fail");
	}

	public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp () {
		Console.WriteLine ("ad pause");
	}
}
