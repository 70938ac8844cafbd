using UnityEngine;

/// <summary>
/// Plays the rewarded video and tells ADController how it went: watched to the end, closed early,
/// or none to show.
/// </summary>
public class UnityAdsButton : MonoBehaviour {

	public ADController aDController;

	public void ShowAd(){
		if (Advertisement.IsReady ()) {
			ShowOptions options = new ShowOptions ();
			options.resultCallback = HandleShowResult;
			Advertisement.Show (options);
		} else {
			aDController.AdMovieLoadDeald ();
		}
	}

	void HandleShowResult(ShowResult result){
		switch (result) {
		case ShowResult.Finished:
			aDController.GetAdReword ();
			break;
		case ShowResult.Skipped:
			aDController.AdMoviewClose ();
			break;
		case ShowResult.Failed:
			aDController.AdMovieLoadDeald ();
			break;
		}
	}
}
