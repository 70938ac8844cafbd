/*
 * Starts the mobile ad library on Awake, shows the banner and counts toward an interstitial. It
 * also passes rewarded-video results on to an alert window. The banner calls go by SendMessage to
 * components on the same GameObject.
 */
using UnityEngine;

public class ADController : MonoBehaviour {

	private int maxAdAccoiunt;
	public GameObject adMovieButton;
	public UnityAdsButton unityAdsButton;
	private bool adMovierShow;
	public ArratWindow arratWindow;

	public GameObject adDefeatWindow;

	void Awake () {
		if (!GoogleMobileAd.IsInited) {
			GoogleMobileAd.Init ();
		}
			if (Application.systemLanguage.ToString() != "Japanese") {
		    	maxAdAccoiunt = 6;
				} else {
				maxAdAccoiunt = 6;
		}
		ShowAd ();
		InterStatiol ();
	}

	public void HideAd(){
		gameObject.SendMessage ("HideBanner");
	}

	public void ShowAd(){
		gameObject.SendMessage ("ShowBanner");
	}

	public void InterStatiol(){
		int adCount = 0;
		
		if (PlayerPrefs.HasKey ("ADCount")) {
			adCount = PlayerPrefs.GetInt ("ADCount");
		}
		
		adCount ++;
		
		// The count is kept in PlayerPrefs across scenes and sessions. With 6 as the limit, a
		// stored 5 becomes 6, the interstitial starts and 0 is saved.
		if (adCount >= maxAdAccoiunt) {
			GoogleMobileAd.StartInterstitialAd ();
			adCount = 0; 
		}
		PlayerPrefs.SetInt ("ADCount", adCount);
	}

	public void ShowAdMoviewButton(){
		// The flag makes the video button show at most once per instance.
		if (!adMovierShow) {
			unityAdsButton.ShowAd();
			adMovierShow = true;
		}
	}

	private void AdLoadOKFlg(){

	}


	public void GetAdReword(){
		arratWindow.GetGold ();
	}

	public void AdMoviewClose(){
		arratWindow.CloseWindow ();
	}

	public void AdMovieLoadDeald(){
		adDefeatWindow.SetActive (true);
		// While this flag is set, ScorpController stops the home map from scrolling;
		// CloseAdDefeatWindow clears it.
		GlobalParam.mapWindowFlg = true;
	}
	
	public void CloseAdDefeatWindow(){
		adDefeatWindow.SetActive (false);
		GlobalParam.mapWindowFlg = false;
	}

}
