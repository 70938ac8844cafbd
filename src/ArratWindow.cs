/*
 * A popup offering a gold bonus in one of two modes: for mode 0, gold for watching an ad, and for
 * mode 1, 5000G for tweeting. ShowText records the mode and fills the labels in Japanese or
 * English. Button starts ad playback. GetGold credits the reward, saves it to PlayerPrefs and
 * closes the window. CloseWindow uses the recorded mode to decide whether the Twitter offer is
 * retired before the home controller closes the window.
 */
using UnityEngine;

public class ArratWindow : MonoBehaviour {
	//画像制御文字
	public UILabel     titleText;
	public UILabel     text;
	public UILabel     buttonText;
	public GameObject  backSprite;

	/// <summary>
	/// Set only by ShowText, so CloseWindow relies on ShowText having run first; until then it is 0
	/// (the ad mode).
	/// </summary>
	int type;

	public GameObject adMob;
	public SocialController socialContrroler;
	public GameObject adButton;
	public GameObject titterButton;
	/// <summary>
	/// Held only in memory, so it resets when this component is recreated, even though the reward
	/// time is saved.
	/// </summary>
	bool                 goldGetFlg=false;
	public ADController    aDController;
	public SoundController soundController;
	public HomeController  homeControoler;

	//テキスト切り替え
	public void ShowText(int num)
	{
		type=num;
		switch( num )
		{
		case 0:
			// Computed before any text is set, so the shown amount matches what GetGold will grant
			// at the same country level.
			int adGold=GetAdGold();

			if( GlobalParam.langage == 0 )
			{

				titleText.text = "広告ボーナス";
				text.text = "今なら広告を見るだけで\n"+adGold+"Gがもらえます！\n\n広告を見てみますか？";
				buttonText.text = "広告を見る";
			}
			else
			{
				titleText.text = "Bonus chance";
				text.text = "For a limited, watch an ad to earn "+adGold+"G!\n\nDo you want to watch an ad?";
				buttonText.text = "Watch ad";
			}

			break;
		case 1:
			if( GlobalParam.langage == 0 )
			{
				titleText.text = "Twitterボーナス";
				text.text = "今、Twitterでつぶやくと\n5000Gがもらえます！\n\nTwitterで\nつぶやきますか？";
				buttonText.text = "つぶやく";
			}
			else
			{
				titleText.text = "Bonus chance";
				text.text = "Tweet on Twitter and earn 5000G!\n\nDo you want to tweet?";
				buttonText.text = "tweet";
			}

			break;
		}
	}

	//広告ボタン
	public void Button()
	{
		// Once GetGold has run, further presses do nothing.
		if( !goldGetFlg)
		{
			aDController.ShowAdMoviewButton();
	
			adButton.SetActive(false);
		}
	}

	//ゴールド獲得処理
	public void GetGold()
	{
		int adGold=GetAdGold();
		GlobalParam.haveGold+=adGold;

		PlayerPrefs.SetInt("HaveGold",GlobalParam.haveGold);

		adButton.SetActive(false);
		CloseWindow();
		goldGetFlg=true;
		System.DateTime time=System.DateTime.Now;
		// DateTime.ToString uses the current culture's format, so any reader of this key must
		// parse it the same way.
		PlayerPrefs.SetString("AdButtonTime",time.ToString());
		adButton.SetActive(false);
	
		soundController.SoundPlay(16);
	}

	//ウィンドウを閉じる
	public void CloseWindow()
	{
		// Only the Twitter mode retires its button permanently; the ad mode leaves the saved flag
		// untouched.
		if( type == 1 )
		{
			titterButton.SetActive(false);
			PlayerPrefs.SetInt("TwitterButton",1);
		}

		homeControoler.CloseArrartWindow();
	}
	
	//広告で獲得するゴールド算出
	int GetAdGold()
	{
		// With CountryLevel 2: (2+1)*1000 + 2*2*100 = 3400G. A missing key reads as 0, giving
		// 1000G.
		return (PlayerPrefs.GetInt("CountryLevel")+1)*1000+PlayerPrefs.GetInt("CountryLevel")*PlayerPrefs.GetInt("CountryLevel")*100;
	}
}
