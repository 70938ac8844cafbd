using UnityEngine;

/// <summary>
/// The level-up effect on UnitLevelUPWindow's LevelUpEff object. YesButton sends it "ShowEffect";
/// it plays, then hands over to the trainer's finishing line.
/// </summary>
public class LevelUpEffect : MonoBehaviour {

	public TraningControoler traningControoler;

	void ShowEffect(){
		// Holds YesButton and NoButton off while the effect plays.
		GlobalParam.showEffectFlg = true;
		GetComponent<ParticleSystem> ().Play ();
		Invoke ("EndEffect", 1f);
	}

	void EndEffect(){
		gameObject.SetActive (false);
		traningControoler.ShowFinishText ();
	}
}
