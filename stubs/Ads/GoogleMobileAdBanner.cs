// Stand-in for the AdMob plugin's banner component, on ADController's object: it takes the ShowBanner and
// HideBanner messages, records them and shows nothing.
using UnityEngine;

public class GoogleMobileAdBanner : MonoBehaviour {
	public bool shown;

	void ShowBanner () {
		shown = true;
	}

	void HideBanner () {
		shown = false;
	}
}
