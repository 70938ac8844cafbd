using UnityEngine;

/// <summary>
/// The town screen's controller, beside SrchControoler on the "Home" object. It loads the saved
/// gold and the Twitter bonus flag at the start and closes the bonus window.
/// </summary>
public class HomeController : MonoBehaviour {

	// Element 0 is the visiting soldier on the map, shown again when the hire window closes.
	public GameObject[] charaPrefab;
	public GameObject arratWindow;

	void Start () {
		// ArratWindow, SrchControoler and UnitPlate save the gold under "HaveGold"; it is read back here.
		GlobalParam.haveGold = PlayerPrefs.GetInt ("HaveGold");
		// ArratWindow.CloseWindow saves "TwitterButton" = 1 once the Twitter bonus was offered; it stays hidden.
		if (PlayerPrefs.GetInt ("TwitterButton") == 1) {
			arratWindow.GetComponent<ArratWindow> ().titterButton.SetActive (false);
		}
	}

	public void CloseArrartWindow(){
		arratWindow.SetActive (false);
		GlobalParam.WindowOpenFlg = false;
		GlobalParam.mapWindowFlg = false;
	}
}
