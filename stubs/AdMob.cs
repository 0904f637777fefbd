// Plain stand-in for the ad plug-in (not rebuilt): shows no ad, counts the interstitials asked for.
public class SA_Singleton<T> where T : new() {
	public static T instance = new();
}
public class AndroidAdMobController {
	public int interstitials;
	public void ShowInterstitialAd() { interstitials++; }
}
