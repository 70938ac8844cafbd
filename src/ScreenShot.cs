using UnityEngine;
using System;

/// <summary>
/// スクリーンショットを保存するクラス
/// </summary>
public class ScreenShot : MonoBehaviour {
	private string format;

	void Start () {
		//日付のフォーマットの作成
		format = "yyyy-MM-dd-HH-mm-ss";
	}

	// Update is called once per frame
	void Update () {
		//スペースが押されたらスクリーンショットを撮る
		if(Input.GetKeyDown(KeyCode.Space)) {
			// The file name uses the local time to the second, so two captures within one second
			// share a name.
			Application.CaptureScreenshot (Application.dataPath + "/"
			                                   + System.DateTime.Now.ToString(format) + ".png");
		}
	}
}
