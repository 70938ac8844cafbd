/*
 * Drives a two-level help screen: a list window of topic titles, and a text window that pages
 * through one topic's sentences one at a time. Topic IDs 0 to 11 index the title arrays directly
 * and match the string ID in the second column of the text tables. Opening a topic goes through
 * InstanceText, which finds the topic's first row and hands it to ShowText; Next and Back then
 * move by one row, and ShowText hides whichever button would cross into another topic.
 * GlobalParam.langage is read afresh at each display, and any value other than 0 gives English.
 */
using UnityEngine;

public class HelpControoler : MonoBehaviour
{
	/// <summary>
	/// Receives the title of the opened topic, while TextLabel receives the sentence currently
	/// shown.
	/// </summary>
	public UILabel TitleLabel;
	public UILabel TextLabel;
	/// <summary>
	/// Shown while a topic is being read, with helpListWindow shown instead while choosing one;
	/// InstanceText and CloseHelpList switch between the two.
	/// </summary>
	public GameObject textWindow;
	public GameObject helpListWindow;
	/// <summary>
	/// Turned on or off by ShowText according to whether the next or previous row belongs to the
	/// same topic.
	/// </summary>
	public GameObject nextButton;
	public GameObject backButton;

	/// <summary>
	/// One label per list entry, filled in index order from the title arrays, so it must hold no
	/// more than the twelve titles those arrays contain.
	/// </summary>
	public UILabel[] titleLabel;
	// 0:バトルの基本
	// 1:砦の占領
	// 2:援軍要請
	// 3:チェイン
	// 4:出撃上限
	// 5:ユニットのスキル
	// 6:宝物庫
	// 7:バトルランク
	// 8:国力ポイント（ランクアップ）
	// 9:ユニットのランク
	// 10:ユニットの装備
	// 11:献上金
	private string[] HelpTitleJP = new string[]
	{"バトルの基本について","砦の占領について","援軍要請について","チェインについて","出撃上限と出撃停止について","スキルについて","宝物庫と宝箱について","バトルランクについて","国力レベルについて","兵士のグレードについて","兵士の装備について","献上金について"};
	
	/// <summary>
	/// English titles in the same order as the Japanese ones, so both are indexed by the same topic
	/// ID.
	/// </summary>
	private string[] HelpTitleEn = new string[]
	{"Battle Basics","About Capturing Fortresses","About Calling for Reinforcements","About Chains","About Deployment Limits and Stopping Deployment","About Skills","About Treasuries and Chests","About Battle Rankings","About National Power Levels","About Soldiers' Grades","About Soldiers' Equipment","About Tribute Money"};

	/// <summary>
	/// Each row holds a sentence in column 0 and its topic ID as a decimal string in column 1. The
	/// 46 rows run topic by topic in ascending ID order, and a topic's rows must stay contiguous
	/// because paging only moves to adjacent rows.
	/// </summary>
	private string[,] HelpTextJP =
		{
			
			{"バトルには編成で出撃メンバーに選んだ兵士が参加します",			"0"},
			{"バトルが始まると各兵士の出撃ゲージが増えていき、ゲージがたまるとその兵士が自動で出撃します",	"0"},
			{"出撃した兵士は敵の大将を目指して進軍しますが、近くに敵兵士や砦を発見した場合はそちらを優先して攻撃します",					"0"},
			{"敵の大将のHPが0になればあなたの勝ち、ヘンリーのHPが0になればあなたの負けとなります",		"0"},
					
			{"戦場には必ずいくつかの砦があります",		"1"},
			{"砦を攻撃してHPを0にすると、その砦を占領できます",		"1"},
			{"砦を占領するとその砦の位置まで前線が伸びます",		"1"},
			{"兵士は前線の近くに出撃するので前線が延びればその分、敵の大将に近い位置で兵士が出撃できるよになります",		"1"},
			{"また、前線が伸びれば援軍要請モードで兵士を出撃させられる範囲も広がります",		"1"},
			{"逆に敵に砦を占領されてしまうと前線は縮んでしまうので注意しましょう",		"1"},

			{"バトル中に援軍要請ボタンを押すと援軍要請モードになります",					"2"},
			{"援軍要請モードでは前線内の好きな位置に兵士を出撃させることができます",				"2"},
			{"ただし兵士を出撃させるにはSP(ソルジャーポイント)が必要になります",				"2"},
			{"出撃に必要なSPは兵士によって変わります",										"2"},
			{"SPは時間経過で増えるほか、敵兵士を倒しても増えます",							"2"},

			{"１回の援軍要請モード中に複数の兵士を出撃させるとチェインが発生します",									"3"},
			{"チェインが発生すると次に出撃させる兵士の必要SPが少なくなります",										"3"},
			{"チェイン数が多いほど兵士の出撃に必要なSPは少なくなるので、１回の援軍要請でたくさんの兵士を出撃させるとお得です",	"3"},
			
			{"現在出撃している兵士の数が出撃上限に達すると、兵士の出撃ゲージがたまってもその兵士は出撃出来なくなります",																					"4"},
			{"援軍要請モードであれば出撃上限に達していても兵士を出撃させることができますが、その際には出撃に必要なSPが1.2倍となりチェインも発生しなくなります",				"4"},
			{"通常モードで兵士のアイコンをタップするとその兵士を出撃停止状態にできます",																						"4"},
			{"出撃停止状態にすると、その兵士は出撃ゲージが溜まっても出撃しなくなります",																						"4"},
			{"出撃上限数に達しそうになったら弱い兵士から出撃停止にしておくと強い兵士を優先的に出撃させられるのでオススメです",												"4"},

			{"兵士はそれぞれスキルを一つ持っています",		"5"},
			{"スキルはバトル中に自動で使用されます",		"5"},
			{"スキルの発生確率はユニットごとに違います",		"5"},

			{"たまに戦場に敵の宝物庫が建っていることがあります",				"6"},
			{"宝物庫は破壊すると必ず宝箱を発見することができます",			"6"},
			{"宝箱からは大量のゴールドや装備品が見つかるので、宝物庫を見つけたら必ず壊すようにしましょう",			"6"},
			{"また宝箱は敵兵士を倒した際にも稀に発見することがあります",		"6"},

			{"バトルで勝利するとバトルランクが発表されます",														"7"},
			{"バトルランクはクリアにかかった時間、倒した敵兵士の数、占領した砦の数、そしてヘンリーの残りHPで判定されます",	"7"},
			{"そのステージの自己ベストランクを取ると国力ポイントが得られます",									"7"},

			{"国力ポイントがたまると国力レベルが上がります",														"8"},
			{"国力レベルが上がると以下の効果があります\n・国民からの献上金額が増える\n・バトル開始時のSPが増える\n・バトル中に時間経過で増えるSP量が多くなる\n・出撃上限数が増える\n・兵士のレベル上限が上がる",	"8"},
			{"また、新しい兵士が街に訪れるようにもなります",														"8"},

			{"兵士にはそれぞれグレードがあります",																															"9"},
			{"グレードが高いほどその兵士は強くなっていきます",																												"9"},
			{"ただしグレードが高いほど出撃時間が長く、援軍要請モードで出撃に必要なSP(ソルジャーポイント)も多くなります",													"9"},
			{"グレードが高い兵士ばかり出撃メンバーに入れていると、兵士が揃う前に敵に押し切られてしまうことがあるので注意しましょう",												"9"},
			
			{"兵士にはアイテムを2つまで装備させることができます",				"10"},
			{"装備できるアイテムの種類は兵士によって違います",				"10"},
			{"また、同じ種類のアイテムを２つ装備することはできません",				"10"},

			{"街に献上金を持った国民が現れることがあります",				"11"},
			{"献上金を持った国民をタップするとそれを受け取ることできます",				"11"},
			{"献上金を受け取ってもアプリを終了して数時間たてば、また献上金を持ってくるのでアプリを定期的に起動してみるといいでしょう",				"11"},
		};

	/// <summary>
	/// Must keep the same row count and order as the Japanese table, because topic IDs and paging
	/// bounds are read from the Japanese table's column 1 even when English text is shown.
	/// </summary>
	private string[,] HelpTextEn =
		{
			
			{"Your Deploying Units, selected via the Organize screen, are the soldiers that take part in battles.",			"0"},
			{"Once a battle starts, your soldiers' Deploy gauges start to fill up. Soldiers automatically deploy once their gauges are full.",	"0"},
			{"Soldiers advance towards the enemy general when they deploy, but if they find any enemy soldiers or fortresses nearby they attack them first.",					"0"},
			{"You win when the enemy general's HP falls to 0, and when Henry's HP falls to 0 you lose.",		"0"},
					
			{"Battlefields always feature a number of fortresses.",		"1"},
			{"You can capture a fortress if you attack it and reduce its HP to 0.",		"1"},
			{"When you capture a fortress, your front line advances to the its level.",		"1"},
			{"Your soldiers deploy near to your front line, so the further your front line advances the closer your soldiers can deploy to your enemy's general.",		"1"},
			{"Also, the further your front line advances the wider the area you can make soldiers deploy in in Reinforcements Mode.",		"1"},
			{"Be careful, though — if your enemy captures a fortress your front line go backwards.",		"1"},

			{"Pressing the Reinforcements button during a battle switches to Reinforcements mode.",					"2"},
			{"In Reinforcements mode, you can make soldiers deploy to any location behind your front line.",				"2"},
			{"However, you need SP (Soldier Points) to deploy your soldiers.",				"2"},
			{"The amount of SP needed to deploy varies from soldier to soldier.",										"2"},
			{"Your SP increases over time, as well as when you defeat an enemy.",							"2"},

			{"When you deploy multiple soldiers at once in Reinforcements mode, it begins a Chain.",									"3"},
			{"Once a chain is started, the amount of SP required for the next soldier to deploy is decreased.",										"3"},
			{"The longer the Chain, the lower the SP you need, so it's a good idea to deploy lots of soldiers at once in Reinforcements mode.",	"3"},
			
			{"When the number of deployed soldiers reaches the Deployment Limit, soldiers will no longer be able to deploy even once their Deploy gauge is full up.",																					"4"},
			{"In Reinforcements mode, however, you can continue to deploy units even if you've reached your Deployment Limit . However, you require 1.2x the amount of SP for deployment when doing so, and it doesn't start a Chain.",				"4"},
			{"You can set a soldier to Stop Deploying by tapping on their icon in Normal mode.",																						"4"},
			{"If you set a soldier to Stop Deploying, they won't deploy even once their Deploy gauge is full.",																						"4"},
			{"If it looks like you're about to reach your Deployment Limit, it's advisable to set your weakest soldiers to Stop Deploying to prioritize deploying your strongest units.",												"4"},

			{"Every soldier has a Skill.",		"5"},
			{"Skills are automatically used during battle.",		"5"},
			{"The chance of a Skill being used varies from unit to unit.",		"5"},

			{"You may occasionally encounter an enemy treasury on the battlefield.",				"6"},
			{"Destroy the treasury, and you are sure to find a treasure chest.",			"6"},
			{"You can get equipment and large amounts of gold from chests, so if you find a treasury be sure to destroy it!",			"6"},
			{"You can also occasionally find something when a treasury defeats an enemy soldier.",		"6"},

			{"A Battle Ranking is displayed whenever you win a battle.",														"7"},
			{"Battle Rankings are determined according to the time it took for you to clear the stage, the number of enemy soldiers you defeated, the number of fortresses you captured, and the amount of HP Lord Henry has left at the end.",	"7"},
			{"You can receive National Power points if you beat your own personal best ranking for a stage.",									"7"},

			{"Your National Power level will increase as you accumulate National Power points.",														"8"},
			{"Increasing your National Power level has the following effects:\n・You receive more money as tribute from your citizens\n・The amount of SP you have at the start of battles increases\n・The amount of SP you gain over time during battles increases\n・Your Deployment Limit increases\n・Your soldiers' top level limit increases",	"8"},
			{"New soldiers will also come to visit your town.",														"8"},

			{"Every soldier has a grade.",																															"9"},
			{"The higher a soldier's grade, the stronger they become.",																												"9"},
			{"However, the higher a grade, the longer the time it takes for them to deploy, and the more SP (Soldier Points) they require to be deployed in Reinforcements mode.",													"9"},
			{"Be careful — if you only add soldiers with high grades to your Deploying Units list, then you may be overrun before all your units are ready.",												"9"},
			
			{"You can equip soldiers with up to two items.",				"10"},
			{"Different soldiers can be equipped with different kinds of items.",				"10"},
			{"You also can't equip a soldier with two items of the same type.",				"10"},

			{"Citizens bringing you tribute money sometimes appear in the town.",				"11"},
			{"You can tap on the citizens bearing tribute money to collect it.",				"11"},
			{"Your citizens will return with more money in time after you collect it and close the app, so keep opening it periodically to check.",				"11"},
		};

	/// <summary>
	/// Opens the topic list and relabels every entry in the current language, so a language change
	/// shows up each time the list is opened.
	/// </summary>
	public void ShowHelpList()
	{
		helpListWindow.SetActive(true);
		for(int i=0;i<titleLabel.Length;i++)
		{
			if (GlobalParam.langage == 0)	// 0 -- 日本語
				titleLabel[i].text = HelpTitleJP[i];
			else
				titleLabel[i].text = HelpTitleEn[i];

		}
	}

	public void CloseHelpList()
	{
		// Returns from a topic's text to the list; titles are refreshed only in ShowHelpList, not
		// here.
		helpListWindow.SetActive(true);
		textWindow.SetActive (false);
	}

	/// <summary>
	/// Row index where the opened topic begins, set by InstanceText.
	/// </summary>
	private int startNum;

	/// <summary>
	/// Opens topic ID at its first sentence. The scan parses column 1 of each row until it finds a
	/// match; for example, ID 2 passes the four rows of topic 0 and six of topic 1 and starts at
	/// row 10. ID must be 0 to 11, or the title lookup fails before the scan begins.
	/// </summary>
	private void InstanceText(int ID)
	{
		startNum = 0;
		// Stored before ShowText runs, because ShowText compares neighbouring rows against nowID
		// to set the buttons.
		nowID = ID;
		helpListWindow.SetActive (false);
		textWindow.SetActive (true);
		if (GlobalParam.langage == 0)	// 0 -- 日本語
			TitleLabel.text = HelpTitleJP[ID];
		else
			TitleLabel.text = HelpTitleEn[ID];
		for(int i =0; i<HelpTextJP.GetLength(0); i++)
		{

			// Logs the requested ID next to each row's ID as the scan passes it.
			Debug.Log (ID + " + " + int.Parse(HelpTextJP[i,1]));
			if(int.Parse(HelpTextJP[i,1]) == ID)
			{
				startNum = i;
				ShowText (i);
				Debug.Log (ID);
				// Stops at the first match, so the topic always opens on its earliest row.
				break;
			}
		}
	}

	private int nowID;			//今見せている項目ID
	private int nowTextNum;		//今見ている文章番号

	/// <summary>
	/// Displays row num and updates the buttons. For topic 2, rows 10 to 14: at row 10, row 9
	/// belongs to topic 1, so Back is hidden; at row 14, row 15 belongs to topic 3, so Next is
	/// hidden. Rows 0 and 45 have no neighbour on one side and hide the matching button without
	/// reading past the table.
	/// </summary>
	private void ShowText(int num)
	{
		Debug.Log (num);
		// Kept so that NextButton and BackButton can step from it.
		nowTextNum = num;
		if (GlobalParam.langage == 0)	// 0 -- 日本語
			TextLabel.text = HelpTextJP[num,0];
		else
			TextLabel.text = HelpTextEn[num,0];
		//表示する文章項目が、開始位置(0)の場合はBackボタンは非表示
		if (num != 0) 
		{
			//ひとつ前の文章が別の項目の時はBackボタンは非表示
			if (int.Parse(HelpTextJP[num-1,1]) != nowID)
				backButton.SetActive (false);
			else
				backButton.SetActive (true);
		}else
		{
			backButton.SetActive (false);
		}


		//表示した文章の次が別の項目ならNextボタンは非表示にする
		if (num < HelpTextJP.GetLength(0) -1 )
		{
			if (int.Parse(HelpTextJP [num + 1, 1]) == nowID)
				nextButton.SetActive (true);
			else
				nextButton.SetActive (false);
		}else
		{
			nextButton.SetActive (false);
		}
	}

	/// <summary>
	/// Moves one row forward with no bounds or topic check of its own; it stays inside the topic
	/// only because ShowText hides the button at the topic's last row.
	/// </summary>
	public void NextButton()
	{
		ShowText (nowTextNum + 1);
	}

	/// <summary>
	/// Mirror of NextButton, relying on Back being hidden at a topic's first row.
	/// </summary>
	public void BackButton()
	{
		ShowText (nowTextNum - 1);
	}

	/// <summary>
	/// Parameterless entry points, one per topic ID from 0 to 11, each opening that topic through
	/// InstanceText; the number in each name must equal the ID it passes.
	/// </summary>
	public void ShowTextList0()
	{
		InstanceText (0);
	}
	public void ShowTextList1()
	{
		InstanceText (1);
	}
	public void ShowTextList2()
	{
		InstanceText (2);
	}
	public void ShowTextList3()
	{
		InstanceText (3);
	}
	public void ShowTextList4()
	{
		InstanceText (4);
	}
	public void ShowTextList5()
	{
		InstanceText (5);
	}
	public void ShowTextList6()
	{
		InstanceText (6);
	}
	public void ShowTextList7()
	{
		InstanceText (7);
	}
	public void ShowTextList8()
	{
		InstanceText (8);
	}
	public void ShowTextList9()
	{
		InstanceText (9);
	}
	public void ShowTextList10()
	{
		InstanceText (10);
	}
	public void ShowTextList11()
	{
		InstanceText (11);
	}
	
	/// <summary>
	/// Opens the privacy policy page through Application.OpenURL, which hands the address to the
	/// platform's default handler, leaving the help windows as they are.
	/// </summary>
	public void PrivacyPolicyJump()
	{
		string url = "https://privacy.example/home/privacy-policy";
		Application.OpenURL(url);

	}

}
