/*
 * Plays or stops its AudioSource by GlobalParam.audioFlg the first time the main camera renders
 * it.
 */
using UnityEngine;

public class SEControoler : MonoBehaviour {
	
	void StartEff(){
		if (GlobalParam.audioFlg) {
						GetComponent<AudioSource> ().Play ();
				} else {
						GetComponent<AudioSource> ().Stop ();
				}
	}

	/// <summary>
	/// Set on the first render by any camera.
	/// </summary>
	bool effFlg;
	private void OnWillRenderObject(){
		if (!effFlg) {
			if (Camera.current.tag == "MainCamera") {
				StartEff ();
			}
			effFlg = true;
		}
	}

}
