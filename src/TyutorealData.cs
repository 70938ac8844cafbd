/*
 * Holds the game's fixed tutorial and story script as public static tables and has no methods. The
 * int tables carry per-step numbers keyed in column 0. The string tables carry dialogue in paired
 * Japanese and English versions. Column 0 of eventCntorrolData and exEventNum falls inside the
 * 0–66 row range of the two 67-row tutorial text tables, and column 0 of SPExEventNum falls inside
 * the 0–318 row range of the two SP event text tables. Nothing in the class checks those ranges,
 * or that a Japanese table and its English partner stay the same length, so a maintainer adding or
 * removing a row has to keep both in step by hand.
 */
using UnityEngine;

/// <summary>
/// Declared as a MonoBehaviour, but every member is a static, non-readonly array, so callers reach
/// the data through the type name and any write to an element is seen by all readers for the rest
/// of the run. Each int[,] and string[,] is rectangular, so a row with the wrong number of columns
/// fails to compile. GetLength(0) gives the row count. In the tutorial tables, eventCntorrolData
/// and exEventNum have the same twelve column-0 keys (0, 4, 12 … 48, 61). Each key lands on a
/// tutorial text row that opens a new topic, such as row 12 on the fortress-capture line and row 17
/// on the first-victory line.
/// </summary>
public class TyutorealData : MonoBehaviour
{
    //0:ターン瞬間
    //1:コストの変化
    //2:通常兵士に
    //3:エリートに
    //4:BOSSに
    //5:コストの減衰値の減衰値変化
    public static int[,] eventCntorrolData =
    {
       { 0,-1,1,-1,-1,0},
       { 4,1,1,2,2,2},
       {12,0,3,-2,-2,3},
       {17,1,4,0,0,6},
       {22,0,5,-3,-3,7},
       {29,1,5,3,3,10},
       {34,0,5,-4,-4,11},
       {36,1,5,1,1,14},
       {41,0,5,-2,-2,15},
       {45,1,5,0,0,18},
       {48,0,5,1,1,19},
       {61,0,5,1,1,19},
    };

    /// <summary>
    /// Five rows of five columns. The first three rows are identical ({0,-1,0,0,0}), and only the
    /// last two carry non-zero data, both with 2 in column 1, 1 in column 2 and 2 in column 4.
    /// Their keys, 102 and 175, lie inside the 0–318 row range of SPEventTextJP and SPEventTextEn:
    /// row 101 there is the narration line that ends the first scene, and row 175 is the narration
    /// line that opens a later one. A row added here must keep exactly five columns, or the
    /// rectangular initializer will not compile.
    /// </summary>
    public static int[,] SPEventCntorrolData =
    {
        //0:ターン瞬間
        //1:BGMの変化
        //2:レイヤーが変わる瞬間
        //3:fade値の変化
        //4:アニメーションの変化
        { 0,-1,0,0,0},
        { 0,-1,0,0,0},
        { 0,-1,0,0,0},
        {102, 2,1,0,2},
        {175, 2,1,0,2},
    };

    //チュートリアルの進行度によって
    //「アリストテレス:後衛艦隊の隙間を斬り込め！」
    //を抑止するためのデータ
    //0:ターン瞬間
    //1:呼び出すイベントNO

    public static int[,] exEventNum =
    {
        { 0,0,24,0,0},
        { 4,0,24,0,0},
        {12,0,24,0,0},
        {17,0,24,0,0},
        {22,0,24,0,0},
        {29,0,24,0,0},
        {34,0,24,0,0},
        {36,0,24,0,0},
        {41,0,24,0,0},
        {45,0,24,0,0},
        {48,0,24,0,0},
        {61,0,24,0,0},
    };

    //0:キャラクター名
    //1:切り替え数
    public static string[,] eventTextJp =
    {
        {"マリス:\nではさっそく戦い方を\nお教えします","0"},
        {"マリス:\n時間もありませんので\n実践形式でいきますよ","0"},
        {"マリス:\nまずは模擬戦場へ\n向かってください" ,"0"},
        {"マリス:\n模擬戦場へは出撃ボタンから行けますからね" ,"0"},
        {"マリス:\nそれではまず\nバトルの基本について\nお教えします","0"},
        { "マリス:\nバトルでは敵リーダーの\nHPを0にすれば勝ち、\nヘンリー様のHPが0になれば負けとなります","0"},
        {"マリス:\nバトルが始まると\n各兵士の出撃ゲージが\n増えていきます" ,"0"},
        {"マリス:\n出撃ゲージがたまると\nその兵士は出撃します" ,"0"},
        { "マリス:\n出撃した兵士は自分の意思で勝手に戦ってくれるので\nヘンリー様が何かする必要はありません" ,"0"},
        {"マリス:\nもう一度言いますよ","0"},
        {"マリス:\nヘンリー様は何もしないで\nいいですからね","0"},
        {"マリス:\nでは、実際にバトルを\nしてみましょうか","0"},
        {"マリス:\n今、砦を占領しましたね","0"},
        {"マリス:\n砦を占領するとその砦まで\n前線が伸びます","0"},
        {"マリス:\n兵士は前線の近くに出撃するので、前線が伸びれば\nそれだけ敵リーダーの近くで味方が出撃できます","0"},
        {"マリス:\n敵リーダーの近くに出撃できれば、戦いがとても有利に\nなるので砦はなるべく\n占領したいですね","0"},
        {"マリス:\n逆に敵に砦を占領されると\nその分敵がヘンリー様の\n近くに出撃してくるので\n注意してください","0"},
        {"マリス:\n初勝利おめでとうございます","0"},
        {"マリス:\nバトルが終わるとバトルランクが発表され、国力ポイントがもらえます","0"},
        {"マリス:\nただし国力ポイントがもらえるのは自己ベストランクを\n取ったときだけですからね","0"},
        {"マリス:\n国力ポイントがたまると\n国力レベルが上がるので\nできるだけいいバトルランクを取るようにしましょう","0"},
        {"マリス:\nでは\nいったん街に戻りましょうか","0"},
        {"マリス:\nヘンリー様\n見てください","0"},
        {"マリス:\n国民たちが献上金を持って来てますよ","0"},
        {"マリス:\n献上金を持っている\n国民をタップすると\n献上金を回収することが\nできます","0"},
        {"マリス:\n献上金は時間が経てば\nまた持ってきてくれるので\nこまめに街を訪れてくださいね","0"},
        {"マリス:\nそれから新しい兵士たちも\n街に来ていますね","0"},
        {"マリス:\n街に来ている兵士は\nゴールドで雇うことが\nできます","0"},
        {"マリス:\n試しにどちらかの兵士を\n雇ってみましょう","0"},
        {"マリス:\n新しい兵士を雇えましたね","0"},
        {"マリス:\nでも兵士は雇っただけでは\nバトルに参加しません","0"},
        {"マリス:\n編成で出撃メンバーに\n入れる必要があります","0"},
        {"マリス:\nせっかくなので編成画面から\n先ほど雇った兵士を\n出撃メンバーに入れてみて\nください","0"},
        {"マリス:\n編成ができたら\nバトルで新しいことを\nお教えしますので\n模擬戦場に来てください","0"},
        {"マリス:\n今回は「援軍要請」についてお教えします","0"},
        {"マリス:\nとりあえずバトルが始まったら「援軍要請」ボタンを押してみてください","0"},
        {"マリス:\nこれが援軍要請モードです","0"},
        {"マリス:\n援軍要請モードでは\n前線内の好きな位置に\n兵士を出撃させることが\nできます","0"},
        {"マリス:\n兵士を出撃させるには\nSP（ソルジャーポイント）が必要になります","0"},
        {"マリス:\nSPは時間で増えますし\n敵を倒しても増えますからね","0"},
        {"マリス:\nでは試しに好きな兵士を\n出撃させてみてください","0"},
        {"マリス:\n上手く援軍を呼べましたね","0"},
        {"マリス:\nちなみに兵士を出撃させると「チェイン」になって\n次に出撃させる兵士の\n必要SPが少し減ります","0"},
        {"マリス:\nですから援軍要請を何度も\n行うより、１回の援軍要請でたくさんの兵士を呼んだほうがSPが少なくて済みますよ","0"},
        {"マリス:\nでは援軍要請を上手く使って私に勝ってみてください","0"},
        {"マリス:\n援軍要請は上手く使えましたか？","0"},
        {"マリス:\n次でバトルについて\n教えることは最後になります","0"},
        {"マリス:\n寝たりしないでちゃんと\n模擬戦場へ来てくださいね","0"},
        {"マリス:\nバトルについて最後に\nお教えするのは\n出撃制限についてです","0"},
        {"マリス:\n画面の左下に、現在出撃している兵士の数と出撃上限数が表示されています","0"},
        {"マリス:\n出撃数が出撃上限に達して\nしまうと、出撃ゲージが\nたまっても兵士が出撃\n出来なくなるので注意です","0"},
        {"マリス:\nただし援軍要請モードなら\n出撃上限に達していても\n兵士を出撃させることが\nできます","0"},
        {"マリス:\nでもその場合\n出撃に必要なSPが1.2倍に\nなってしまうので\nあまりオススメはしません","0"},
        {"マリス:\nもし出撃上限に達しそうに\nなったら、これ以上出撃させたくない兵士のアイコンを\nタップしてみてください","0"},
        {"マリス:\n「出撃停止」状態にして\n出撃ゲージがたまっても\n勝手に出撃しないように\nできます","0"},
        {"マリス:\nこの「出撃停止」を上手く\n使って、強い兵士が常に\n出撃できる状況にしておくとよいでしょう","0"},
        {"マリス:\n・・・このあたりは\nヘンリー様にはちょっと\n難しいですか？","0"},
        {"マリス:\nよくわからなければ\nここは忘れてもらって\nいいですよ","0"},
        {"マリス:\nこれで教えることは\nすべて教えました","0"},
        {"マリス:\nあとは実戦あるのみです","0"},
        {"マリス:\nそれでは共に頑張りましょう\nヘンリー様","0"},
        {"マリス:\nヘンリー様\n一つ大事なことを\n教えていませんでした","0"},
        {"マリス:\n兵士の強化についてです","0"},
        {"マリス:\n獲得した兵士はゴールドを\n使ってレベルを上げることができます","0"},
        {"マリス:\nレベルが上がればその分\n兵士は強くなりますよ","0"},
        {"マリス:\nレベルを上げる以外に\nアイテムを装備させることでも兵士を強くすることができます","0"},
        {"マリス:\n帝国との戦いを始める前に、一人くらい兵士を強化してみてはどうですか？","0"},
    };

    //0:キャラクター名
    //1:切り替え数
    public static string[,] eventTextEn =
    {
        {"Maris:\nOK, now I'll teach you how to fight.","0"},
        {"Maris:\nWe don't have much time, so you'll just have to learn by practicing.","0"},
        {"Maris:\nFirst, head over to the training ground.","0"},
        {"Maris:\nYou can get there by pushing the Deploy button.","0"},
        {"Maris:\nRight then.\nFirst of all I'll teach you the basics of battles.","0"},
        {"Maris:\nYou win a battle if you reduce the HP of the enemy leader to 0, and you lose if your own HP drops to 0.","0"},
        {"Maris:\nEvery soldier's Deploy gauge starts to fill up once the battle starts.","0"},
        {"Maris:\nSoldiers deploy when this gauge is filled up.","0"},
        {"Maris:\nSoldiers will automatically fight for you once they deploy, so you don't need to do anything, Henry.","0"},
        {"Maris:\nI'll say that again.","0"},
        {"Maris:\nYou don't need to do a thing!","0"},
        {"Maris:\nRight then, let's try having an actual battle, shall we?","0"},
        {"Maris:\nYou just captured a fortress!","0"},
        {"Maris:\nOnce you capture a fortress, your front line will move up to its level.","0"},
        {"Maris:\nYour soldiers deploy close to your front line, so the further your front line progresses, the closer to the enemy leader your allies can deploy.","0"},
        {"Maris:\nIt's very advantageous to you if you can deploy close to the enemy leader during a battle, so you want to capture as many fortresses as you can.","0"},
        {"Maris:\nBe careful, though, because if one of your fortresses is captured by the enemy then your opponents will deploy that much closer to you.","0"},
        {"Maris:\nCongratulations on your first victory!","0"},
        {"Maris:\nBattle Rankings are displayed at the end of battles, and you can receive National Power points.","0"},
        {"Maris:\nBut you only get National Power points when you beat your own personal best ranking, OK?","0"},
        {"Maris:\nYour National Power level will increase as you accumulate National Power points, so try to get the best battle rankings you can.","0"},
        {"Maris:\nAlright, let's head back to town for a while.","0"},
        {"Maris:\nLook, Henry.","0"},
        {"Maris:\nThe citizens are bringing money to give as tribute.","0"},
        {"Maris:\nTapping a citizen bearing a tribute lets you collect it.","0"},
        {"Maris:\nYour citizens will return with more tribute money in time, so you should visit the town frequently.","0"},
        {"Maris:\nLooks like some new soldiers have come to the town too!","0"},
        {"Maris:\nYou can spend gold to hire soldiers who come to town.","0"},
        {"Maris:\nTry hiring one now.","0"},
        {"Maris:\nYou hired a new soldier!","0"},
        {"Maris:\nBut simply hiring a soldier doesn't mean they'll take part in battles.","0"},
        {"Maris:\nYou need to organize your Deploying Units list to add them first.","0"},
        {"Maris:\nWhile we're at it, try adding the soldier you just hired to your Deploying Units list via the Organize screen.","0"},
        {"Maris:\nPlease come to the training room once you've organized your units — I'll teach you some new things about battles.","0"},
        {"Maris:\nNow I'm going to teach you about calling for Reinforcements.","0"},
        {"Maris:\nOnce the battle starts, start by pushing the Reinforcements button.","0"},
        {"Maris:\nThis is Reinforcements mode.","0"},
        {"Maris:\nIn Reinforcements mode, you can deploy your soldiers to any point on your front line.","0"},
        {"Maris:\nYou need SP (Soldier Points) to deploy your soldiers.","0"},
        {"Maris:\nYour level of SP increases over time, as well as whenever you defeat an enemy.","0"},
        {"Maris:\nAlright, now try deploying a soldier of your choice.","0"},
        {"Maris:\nGood job calling for Reinforcements!","0"},
        {"Maris:\nBy the way, when your soldiers are deployed it starts a Chain, reducing the amount of SP the next soldier needs to deploy.","0"},
        {"Maris:\nAs such, rather than repeatedly calling for Reinforcements, you'll require less SP if you call for lots of soldiers at once during a single call for Reinforcements.","0"},
        {"Maris:\nNow see if you can call for Reinforcements and beat me!","0"},
        {"Maris:\nWell done.","0"},
        {"Maris:\nThe next thing I'll tell you about battles will be the last one.","0"},
        {"Maris:\nDon't fall asleep or anything, now — come to the training grounds, please!","0"},
        {"Maris:\nThe last thing I'm going to teach you about battles involves Deployment Limits.","0"},
        {"Maris:\nThe number of soldiers currently being deployed, and the maximum number of soldiers who can do so, are displayed at the bottom-left of your screen.","0"},
        {"Maris:\nBe careful, because if the number of deployed soldiers reaches the limit, then your soldiers won't be able to deploy even if their Deploy gauge is full up.","0"},
        {"Maris:\nIf you're in Reinforcements mode, however, you can deploy soldiers even after you reach the limit.","0"},
        {"Maris:\nBut in that case your soldiers will need 1.2x the SP to deploy, so I don't really recommend it.","0"},
        {"Maris:\nIf it looks like you're going to reach your Deployment Limit, try tapping on the icons of the soldiers you don't want to be deployed any more.","0"},
        {"Maris:\nYou can set them to Stop Deploying, so that they don't automatically deploy even if they fill up their Deploy gauge.","0"},
        {"Maris:\nIt's a good idea to use this feature to make it so that your strongest soldiers are always able to deploy.","0"},
        {"Maris:\n…is this getting a bit tricky, Henry? ","0"},
        {"Maris:\nIf you don’t understand, you can just forget about this part.","0"},
        {"Maris:\nI’ve now taught you everything I have to teach.","0"},
        {"Maris:\nNow you’ll just have to practice it.","0"},
        {"Maris:\nWell then, Henry. Let's do our best together!","0"},
        {"Maris:\nHenry.\nThere's one more important thing I haven't taught you.","0"},
        {"Maris:\nIt's about making your soldiers stronger.","0"},
        {"Maris:\nYou can use gold to make the soldiers you acquire level up.","0"},
        {"Maris:\nYour soldiers get stronger the more they level up.","0"},
        {"Maris:\nBesides raising their levels, you can also make your soldiers stronger by equipping them with items.","0"},
        {"Maris:\nWhy not try raising one of your soldiers' level before starting your fight against the Empire?","0"},
    };






    /// <summary>
    /// Unlike the tutorial text tables, this table puts the key in column 0 and the line in column
    /// 1. Rows sharing a key sit together in ascending key order (37, 53, 65, 76, 132, 138, 144,
    /// 150, 156, 162) and end with a single 850 row, 40 rows in all. A reader that picks out one
    /// speaker's lines has to match on the key string rather than on row position. The key is
    /// stored as text, so comparing it with a number needs a parse or a ToString, and "37" and
    /// "037" would not match as strings.
    /// </summary>
    public static string[,] BattleTextJp =
    {
        {"37","葬られしドワーフの王：\n…カラダ…ガ…" },
        {"37","葬られしドワーフの王：\n…ワシノ…カラダ…ガ…！" },
        {"53","エルバニア王：\nウウゥゥ…" },
        {"53","エルバニア王：\nワタ…シ…ヲ\nコロ…シテ…クレ…" },
        {"53","エルバニア王：\nタ……\nノ……\nム……" },
        {"65","混沌の魔女：\nついにここまで来たか\n聖杯の騎士団よ" },
        {"65","混沌の魔女：\n我が一族の恨み\nここで晴らしてくれようぞ！" },
        {"76","深淵の魔獣：\nグルルルルゥ…" },
        {"76","深淵の魔獣：\nきたか\n弱き者たちよ" },
        {"76","深淵の魔獣：\n我を倒せるなどと思うなよ" },
        {"76","深淵の魔獣：\n他の騎士たち同様\n一滴の血も残さずに喰らい尽くしてくれるわ！" },
        {"132","アデュラ：\nふふふ\nようやく来てくれたね" },
        {"132","アデュラ：\nこの先に深淵の扉はあるよ" },
        {"132","アデュラ：\nでも通さない" },
        {"132","アデュラ：\n通りたければ僕を倒してごらんよ！" },
        {"138","愛欲のヴェーゼ：\nフフフ\nはじめまして" },
        {"138","愛欲のヴェーゼ：\n私はヴェーゼ\n六魔王の一人よ" },
        {"138","愛欲のヴェーゼ：\nアデュラが面白い人間たちが来るっていうから見に来たんだけど" },
        {"138","愛欲のヴェーゼ：\nフフフ…\nこれは本当に…" },
        {"138","愛欲のヴェーゼ：\nおいしそうだわ！" },
        {"144","人焼きの王：\n待テ" },
        {"144","人焼きの王：\n我ハ六魔人ガ一人デアル" },
        {"144","人焼きの王：\nココハ人ノ来ル場所デハナイ" },
        {"144","人焼きの王：\n我ヲ怒ラセヌウチ二立チ去レ！" },
        {"150","死を司る者：\nふぅむ" },
        {"150","死を司る者：\n我は六魔王が一人、死を司る者である" },
        {"150","死を司る者：\nなにゆえ人間がこの深淵に？" },
        {"150","死を司る者：\nいや\n何も言うでない" },
        {"150","死を司る者：\nどのみちお前たちはここで死ぬのだ" },
        {"150","死を司る者：\nそのような者のことを知って何になろうか？" },
        {"156","悪魔神メギオール：\n臭うな" },
        {"156","悪魔神メギオール：\n聖杯の匂いだ…" },
        {"156","悪魔神メギオール：\n貴様らからは聖杯の臭いがするな" },
        {"156","悪魔神メギオール：\nそうか\n貴様ら聖杯の騎士団か" },
        {"156","悪魔神メギオール：\nふん\nくだらん連中だ" },
        {"156","悪魔神メギオール：\nどれ、六魔王の一人であるこのメギオール様が一人残らず引き裂いてくれようか！" },
        {"162","深淵の魔獣：\nグルルルルゥ…" },
        {"162","深淵の魔獣：\nまた会ったな\n弱き者たちよ" },
        {"162","深淵の魔獣：\n先に受けた屈辱\nたっぷりと返させてもらうぞ！" },
        {"850","深淵の魔獣：\n他の騎士たち同様\n一滴の血も残さずに喰らい尽くしてくれるわ！" },
    };


    /// <summary>
    /// English partner of BattleTextJp, with the same key layout but 41 rows instead of 40. Key 76
    /// has five rows here against four in the Japanese table, so from the 132 group onward the same
    /// row index points at a different line in each language. For example, index 12 is the first
    /// 132 line here but the second in the Japanese table. Scanning by key therefore yields a
    /// different number of lines per language for key 76 and the same number for every other key.
    /// </summary>
    public static string[,] BattleTextEn =
    {
        {"37","The Buried Dwarven King:\n... body... is...." },
        {"37","The Buried Dwarven King:\nMy... body... is... !" },
        {"53","The king of Elbania:\nUhhhh..." },
        {"53","The king of Elbania:\nKi... ill... me..." },
        {"53","The king of Elbania:\nPl.....\nea....\nse...." },
        {"65","The chaos witch:\nYou finally made it here,\nOrder of the Holy Grail."},
        {"65","The chaos witch:\nThe hate of my family.\nChannel it all here!" },
        {"76","The demonic beast from the abyss:\nGwahahahaha..." },
        {"76","The demonic beast from the abyss:\nYou came?\nWeaklings." },
        {"76","The demonic beast from the abyss:\nDon't think you can defeat me." },
        {"76","The demonic beast from the abyss:\nYou'll meet the same fate as your other knight friends." },
        {"76","The demonic beast from the abyss:\nI'll gobble you up without leaving a drop of blood behind!\n" },
        {"132","Adula:\nHehehe.\nI see you've finally made it." },
        {"132","Adula:\nThe Door to the Abyss is just ahead." },
        {"132","Adula:\nUnfortunately, I won't let you pass." },
        {"132","Adula:\nIf you want to go through it, you have to go through me first!" },
        {"138","Baise:\nHehehe.\nNice to meet you." },
        {"138","Baise:\nI'm Baise.\nOne of the six devils." },
        {"138","Baise:\nAdula said some interesting humans were coming so I came to check it out." },
        {"138","Baise:\nHehehe…\nThis is really…" },
        {"138","Baise:\nIt looks so good!" },
        {"144","Inferno:\nHalt." },
        {"144","Inferno:\nI am one of the six devils." },
        {"144","Inferno:\nThis is not a place to which humans should come." },
        {"144","Inferno:\nDepart while I am still amicable!" },
        {"150","Death:\n*Snickers*" },
        {"150","Death:\nI am Death, one of the six devils." },
        {"150","Death:\nWhat brings you humans into this abyss?" },
        {"150","Death:\nNo.\nI didn't say anything." },
        {"150","Death:\nEither way, you shall all die here." },
        {"150","Death:\nSo what if you know about someone like that?" },
        {"156","Arc Daemon:\nSomething smells." },
        {"156","Arc Daemon:\nIt's the smell of the Holy Grail…" },
        {"156","Arc Daemon:\nThe smell of the Holy Grail is coming from you." },
        {"156","Arc Daemon:\nI see.\nYou are knights of the Holy Grail." },
        {"156","Arc Daemon:\nHumph.\nWhat a silly bunch." },
        {"156","Arc Daemon:\nI, Arc Daemon and one of the six devils, shall tear you all to pieces!" },
        {"162","The demonic beast from the abyss:\nGrrrrr…" },
        {"162","The demonic beast from the abyss:\nSo we meet again.\nWeaklings." },
        {"162","The demonic beast from the abyss:\nI was humiliated earlier.\nAllow me to return the favor!" },
        {"850","深淵の魔獣：\n他の騎士たち同様\n一滴の血も残さずに喰らい尽くしてくれるわ！"},
    };

    /// <summary>
    /// Holds 37 rows under only six keys: 138 (6 rows), 144 (5), 150 (9), 156 (9), 162 (7) and one
    /// 850 row. Each of these keys also appears in the battle tables. The battle keys 37, 53, 65,
    /// 76 and 132 have no rows here, so a key-filtered scan of this table returns nothing for them.
    /// Rows stay grouped by key in the same ascending order as the battle tables, so a reader that
    /// stops at the first non-matching row after a match still sees the whole group.
    /// </summary>
    public static string[,] DevilBattleEndJp =
    {
        {"138","愛欲のヴェーゼ：\nふぅ…\nごちそうさま"},
        {"138","愛欲のヴェーゼ：\n私はもう満足よ" },
        {"138","愛欲のヴェーゼ：\n思った以上に楽しめたわ\nありがとう" },
        {"138","愛欲のヴェーゼ：\nお礼にこれをあげる" },
        {"138","愛欲のヴェーゼ：\n中身は…\nふふふ…" },
        {"138","愛欲のヴェーゼ：\nふふふふふ…\nとてもいいものよ" },
        {"144","人焼きの王：\nホウ…" },
        {"144","人焼きの王：\nコノ力、人トハ思エヌ" },
        {"144","人焼きの王：\n気ニ入ッタゾ" },
        {"144","人焼きの王：\nコレヲ授ケヨウ" },
        {"144","人焼きの王：\n受ケ取ルガヨイ\n強キ者ヨ" },
        {"150","死を司る者：\nふぅむ" },
        {"150","死を司る者：\nただの人間ではないわけか" },
        {"150","死を司る者：\nなるほど\nお前たちがアデュラにたぶらかされて深淵に迷い込んだ者たちか" },
        {"150","死を司る者：\nまったく\n奴もくだらぬ遊びばかりしおる" },
        {"150","死を司る者：\nまぁよい" },
        {"150","死を司る者：\nその強さと哀れさに免じて\n殺さぬでおいてやろう" },
        {"150","死を司る者：\nふぅむ" },
        {"150","死を司る者：\nついでにこれもやるとしようか" },
        {"150","死を司る者：\nではさらばだ\n哀れな者たちよ" },
        {"156","悪魔神メギオール：\nこれは意外だ" },
        {"156","悪魔神メギオール：\n思ったよりやるではないか" },
        {"156","悪魔神メギオール：\nなるほど\nアデュラが面白がるわけだ" },
        {"156","悪魔神メギオール：\nふん…\nいいだろう" },
        {"156","悪魔神メギオール：\n貴様らは生かしておいてやろう" },
        {"156","悪魔神メギオール：\nアデュラのおもちゃであるお前たちがどのような最期を迎えるか" },
        {"156","悪魔神メギオール：\nククク…\nゆっくり見させてもらうとしよう" },
        {"156","悪魔神メギオール：\nこれを持っていくがよい" },
        {"156","悪魔神メギオール：\nきっと役に立つ\n…クククク" },
        {"162","深淵の魔獣：\nムゥ！\nこやつら、以前よりも強くなっているのか！" },
        {"162","深淵の魔獣：\n我が傷がまだ癒えておらぬとはいえ、ここまでやるとは…" },
        {"162","深淵の魔獣：\n…どうやら我はお主らの力を見くびっていたようだ" },
        {"162","深淵の魔獣：\n我は認めよう\nお主らは弱き者ではないと" },
        {"162","深淵の魔獣：\n今回は退こう" },
        {"162","深淵の魔獣：\nだが、次に会えば命はないと思え" },
        {"162","深淵の魔獣：\n我が認めた証として、これを受け取るがいい！" },
        {"850","深淵の魔獣：\n他の騎士たち同様\n一滴の血も残さずに喰らい尽くしてくれるわ！"}
    };

    /// <summary>
    /// English partner of DevilBattleEndJp, with the same 37 rows and the same group sizes per key
    /// (6, 5, 9, 9, 7, 1). Unlike the battle tables, row i here is the same step as row i in the
    /// Japanese table: index 6 opens the 144 group in both, and index 11 opens the 150 group in
    /// both. Keeping that one-to-one alignment when lines are added or dropped lets either language
    /// be read by index or by key with the same result.
    /// </summary>
    public static string[,] DevilBattleEndEn =
    {
        {"138","Baise:\nAhhh…\nThanks for the meal." },
        {"138","Baise:\nI'm already satisfied."},
        {"138","Baise:\nIt was better than I thought it would be.\nThanks." },
        {"138","Baise:\nI'll give you this as a reward." },
        {"138","Baise:\nWhat's inside is…\nHehehe…" },
        {"138","Baise:\nHehehehe…\nSomething very good." },
        {"144","Inferno:\nHmmm…" },
        {"144","Inferno:\nHis strength, it's almost inhuman." },
        {"144","Inferno:\nI like you." },
        {"144","Inferno:\nI bestow this upon you." },
        {"144","Inferno:\nTake it.\nStrong ones." },
        {"150","Death:\n*Snickers*" },
        {"150","Death:\nThey don't seem to be ordinary humans." },
        {"150","Death:\nI see.\nSo you're the ones that got fooled by Adula and wandered into this abyss." },
        {"150","Death:\nUgh.\nThat guy is always playing stupid games." },
        {"150","Death:\nOh well." },
        {"150","Death:\nTaking your strength and wretchedness into consideration\nI will spare your lives." },
        {"150","Death:\n*Snickers*" },
        {"150","Death:\nWhile we're at it, I'll give you this." },
        {"150","Death:\nFarewell.\nYou miserable mortals." },
        {"156","Arc Daemon:\nThis is rather unexpected." },
        {"156","Arc Daemon:\nThey are better than I thought." },
        {"156","Arc Daemon:\nI see.\nI see why Adula would be amused." },
        {"156","Arc Daemon:\nHmmm…\nAll right." },
        {"156","Arc Daemon:\nI shall allow you to live." },
        {"156","Arc Daemon:\nI wonder what fate awaits you as Adula's playthings." },
        {"156","Arc Daemon:\nMwahaha…\nI will enjoy watching it." },
        {"156","Arc Daemon:\nTake this." },
        {"156","Arc Daemon:\nIt should prove useful.\n…Mwahahaha." },
        {"162","The demonic beast from the abyss:\nDamn!\nThey've become even stronger than before!" },
        {"162","The demonic beast from the abyss:\nEven though my wound is not completely healed, for them to get this strong..." },
        {"162","The demonic beast from the abyss:\n…It appears that I have underestimated your power." },
        {"162","The demonic beast from the abyss:\nI admit.\nYou're not weaklings." },
        {"162","The demonic beast from the abyss:\nThis time, I will retreat." },
        {"162","The demonic beast from the abyss:\nHowever, you shall all die when we next meet." },
        {"162","The demonic beast from the abyss:\nAs proof of my recognition of your skills, I give you this!" },
        {"850","深淵の魔獣：\n他の騎士たち同様\n一滴の血も残さずに喰らい尽くしてくれるわ！"}
    };


    //0:左端位置
    //1:Y軸変化
    //2:アニメーション切り替えNo
    //3:左端位置
    //4:Y軸変化
    public static int[,] SpriteParam =
    {
        {200,-5,1,120,-10},
        {200,0,0,120,0},
        {200,0,0,120,0},
        {200,15,1,120,0},
        {200,0,0,120,0},
        {200,0,0,120,0},
        {200,15,1,120,0},
        {200,-15,1,100,0},
        {200,-5,1,120,0},
        {175,10,1,120,0},
        {220,5,1,120,-20},
        {195,-5,0,120,0},
        {235,0,1,120,0},
        {255,5,1,120,0},
        {355,10,0,120,-15},
        {225,5,1,120,0},
        {170,5,0,120,0},
    };

    /// <summary>
    /// Holds 319 rows, numbered 0 to 318 by the trailing comments. Column 0 is the line and column
    /// 1 is a flag, "0", "1" or "2", stored as text. Rows flagged "2" are narration without a
    /// speaker line, such as rows 0, 3, 29 and 80. Rows flagged "0" or "1" open with a speaker
    /// name. SPExEventNum uses these row numbers as its keys. Where a row has an entry there, its
    /// column 1 follows this flag: row 6 has flag "0" and entry {6,0,10}, row 8 has flag "1" and
    /// entry {8,2,8}, and narration rows take values such as 3, 11 or 13 with −1 beside them.
    /// </summary>
    public static string[,] SPEventTextJP =
    {
        {"聖杯の騎士団本部に戻ると\nどこからともなく\n不気味な聞こえてきました","2"},//0
        {"？？？：\nふふふ\nすごいね、君たち","1"},//1
        {"クラウス：\n！？\n何者だ！","0"},//2
        {"すると突然\nあなたの目の前の空間が避け\n声の主が姿を現しました","2"},//3
        {"？？？：\nふふ…はじめまして","1"},//4
        {"アデュラ：\n僕はアデュラ\n魔界六魔王の一人だよ","1"},//5
        {"ドゥーガルド：\nアデュラじゃと！？","0"},//6
        {"ユーリ：\n魔王って…\nう…うそ…だろ…？","0"},//7
        {"カルロス：\n馬鹿な！","1"},//8
        {"カルロス：\n魔王はさっき魔界に送り返したはずだぜ！","1"},//9
        {"ドゥーガルド：\n…カルロスよ\nこいつは深淵の魔獣とは別の魔王じゃ","0"},//10
        {"ドゥーガルド：\n魔界にいる６人の魔王の一人\n漆黒のアデュラじゃ！","0"},//11
        {"アメリア：\nそんな…","0"},//12
        {"アメリア：\nまた魔王が現れたなんて…","0"},//13
        {"アデュラ：\nふふふ\nそんな顔しないでよ","1"},//14
        {"アデュラ：\n僕はあいつみたいに\nこの世界を破壊しようとか\nそういうの興味ないからさ","1"},//15
        {"レオン：\nではなぜここに現れたというのだ！","0"},//16
        {"アヤメ：\nお前は我々の敵だ\nいますぐ魔界に戻らなければ、ここで斬る！","0"},//17
        {"アデュラ：\nおっと\nいきなり物騒だなぁ","1"},//18
        {"アデュラ：\nちょっとは落ち着きなって","1"},//19
        {"アデュラ：\n僕は君たちにいいことを教えに来ただけだよ","1"},//20
        {"デルフィナ：\nいいことですって？","0"},//21
        {"アデュラ：\nそうだよ\nきっと気に入ってもらえると思うんだけどなぁ","1"},//22
        {"キャス：\nえ、なになに？\n気になるなぁ","0"},//23
        {"アデュラ：\n知りたい？","1"},//24
        {"キャス：\nうん、知りたい","0"},//25
        {"クローディア：\nキャス！","1"},//26
        {"アデュラ：\n実はさ…","1"},//27
        {"アデュラ：\nなんと深淵の扉が\n開いちゃったんだ！","1"},//28
        {"・・・・","2"},//29
        {"・・・・・・・・","2"},//30
        {"アデュラ：\n・・あれ？","1"},//31
        {"アデュラ：\n驚かないの？","1"},//32
        {"フィーネ：\n…つまりどういうことだ？","0"},//33
        {"アデュラ：\nああ、なんだ\n事の重大さを理解してなかったのか","1"},//34
        {"アデュラ：\nつまりだね…","1"},//35
        {"ドゥーガルド：\nいや、説明はよい","0"},//36
        {"ドゥーガルド：\n事の重大さは理解しておる\nあまりのことに声が出んかっただけじゃ…","0"},//37
        {"アデュラ：\nふふふ…\nそっか","1"},//38
        {"アデュラ：\nそりゃそうだよねぇ！","1"},//39
        {"キャス：\n師匠、深淵の扉が開いたって…？","0"},//40
        {"ドゥーガルド：\n簡単に言えば、魔界からこの世界に魔物どもが自由にこれるようになったということじゃ","1"},//41
        {"トリスタン：\nなんですって！？","0"},//42
        {"ユーリ：\nなんだよそれ！\nそれじゃあ、魔物達がこっちの世界になだれ込んでくるじゃん！","1"},//43
        {"クローディア：\nそうなったら聖杯の光が戻ったって世界は…！","0"},//44
        {"アデュラ：\nあ、いいねその顔！\nそういう顔が見たかったんだよね！","1"},//45
        {"ボルトン：\n貴様の仕業か！","0"},//46
        {"アデュラ：\nやったのは僕じゃないよ","1"},//47
        {"アデュラ：\n深淵の魔獣のやつさ","1"},//48
        {"レオン：\n深淵の魔獣だと！？","0"},//49
        {"アデュラ：\n世界灯台の聖杯の光が消えて彼がこの世界に召喚された時、まず彼がやったことが深淵の扉を開くことさ","1"},//50
        {"アデュラ：\n深淵の扉は聖杯の光の力で固く閉じられていた","1"},//51
        {"アデュラ：\nだからこじ開けるとしたら聖杯の光が消えている時しかないからね","1"},//52
        {"ドゥーガルド：\nやつめ、そんなことをしておったのか…","0"},//53
        {"アデュラ：\n援軍でも呼ぼうと思っていたんじゃないの？","1"},//54
        {"アデュラ：\n彼らしい姑息なやり方だね","1"},//55
        {"アデュラ：\nとにかく、そういうわけで深淵の扉は開いちゃったわけ","1"},//56
        {"クラウス：\nなんということをしてくれたのだ…","1"},//57
        {"クローディア：\nクラウス様\n一度開いてしまった深淵の扉を閉じる方法はないのですか？","1"},//58
        {"クラウス：\nあるにはあるが…\n危険すぎる","0"},//59
        {"クラウス：\n直接深淵の扉まで行き、そこで聖杯の光を灯さなければならないのだからな","0"},//60
        {"キャス：\n深淵の扉まで行くのってそんなに大変なの？","1"},//61
        {"ドゥーガルド：\nあたりまえじゃ！","0"},//62
        {"ドゥーガルド：\n深淵の扉が開いた以上、あそこは魔物の巣窟になっておるはずじゃ","0"},//63
        {"ドゥーガルド：\nその上、深淵は魔界に近い","0"},//64
        {"ドゥーガルド：\n魔物達の力は何倍にも強化されおる","0"},//65
        {"ドゥーガルド：\n今のワシらでは深淵の扉までは\n到底たどり着けまい…","0"},//66
        {"トリスタン：\nドゥーガルド…","1"},//67
        {"クラウス：\nたしかに一気に深淵の扉までたどり着くことは不可能に近いだろうな","0"},//68
        {"トリスタン：\nクラウス殿まで…","1"},//69
        {"クラウス：\n…しかし、深淵に点在する聖なる燭台に聖杯の光を灯していけば\nあるいは…","0"},//70
        {"ドゥーガルド：\nなるほど…\n魔の力を少しずつ弱めながら進むというわけですな","1"},//71
        {"クラウス：\nそうだ","0"},//72
        {"クラウス：\nそれに次から聖杯の光がある場所まで移動するのも楽になるだろう","0"},//73
        {"レオン：\n確かに一気に深淵の扉へ行くよりはるかに生存率は高そうだ","1"},//74
        {"デルフィナ：\nその手で決まり…ね","0"},//75
        {"カルロス：\nやれやれ\n今度は深淵探索かよ","0"},//76
        {"アデュラ：\n話はまとまったみたいだね","1"},//77
        {"アデュラ：\nじゃあ僕は一足先に深淵の扉の前まで行って君たちを待ってるから","1"},//78
        {"アデュラ：\n途中で殺されたりしないでよ！","1"},//79
        {"そういうとアデュラは\n指先で空間を切り裂き\nその中へ消えて行きました","2"},//80
        {"フィーネ：\nやっといなくなったか","0"},//81
        {"ユーリ：\nあいつ今、俺たちを「待ってる」って言わなかったか？","1"},//82
        {"クローディア：\n…言ってましたわね","0"},//83
        {"ユーリ：\n俺たちを待って何しようってんだ…？","1"},//84
        {"デルフィナ：\nまぁ…\nきっと何か企んでいるんでしょうね","0"},//85
        {"アヤメ：\n魔王の企むことなど、ろくでもないことに決まっている","1"},//86
        {"ボルトン：\nふん！\n何を企んでいようが関係ないわい","0"},//87
        {"ボルトン：\nちょうど暴れ足りないと思っておったところじゃ","0"},//88
        {"ボルトン：\n次は深淵で暴れてやるわい！","0"},//89
        {"ユーリ：\nじいさん、元気すぎだろ…","1"},//90
        {"アメリア：\n団長、行きましょう！","0"},//91
        {"アメリア：\nこれは私たちにしかできないことです","0"},//92
        {"アヤメ：\n違いない","1"},//93
        {"カルロス：\n世界灯台取り戻したばかりだってのに、忙しいねぇ俺ら","0"},//94
        {"レオン：\nやれやれ\n少しは休めるかと思ったんだがな","1"},//95
        {"フィーネ：\nなんだ、レオン\n疲れたならおいていくぞ","0"},//96
        {"クラウス：\nまったく頼もしいな\n君の騎士団員たちは","1"},//97
        {"クラウス：\nでは、第５騎士団団長よ\n世界灯台を取り戻してすぐで申し訳ないが深淵に向かってくれ！","1"},//98
        {"クラウス：\n深淵の扉を封じるため、深淵に聖杯の光を取り戻すのだ！","1"},//99
        {"クラウス：\nこれができるのは\n君たちしかいないのだ\n頼んだぞ！","1"},//100
        {"こうしてあなたは\n深淵に聖杯の光を取り戻すため\n深淵の回廊へ向かったのでした","2"},//101
        {"アデュラ：\nまいった、まいったよ！","1"},//102
        {"戦いの最中\n突然アデュラは\n戦いを制止しました","2"},//103
        {"アデュラ：\nいやー、本当に強くなったねぇ","1"},//104
        {"アデュラ：\n僕は満足だよ！","1"},//105
        {"レオン：\nなにを言っている！？","0"},//106
        {"ボルトン：\n戦いはまだまだこれからじゃぞ！","0"},//107
        {"アデュラ：\nフフ\n威勢はいいみたいだね","1"},//108
        {"アデュラ：\nでも、もう立ってるのもやっとみたいだけど？","1"},//109
        {"ボルトン：\nむぅ！\nこ、こやつ！","0"},//110
        {"アデュラ：\nあ、ごめんごめん\n気に障った？","1"},//111
        {"アデュラ：\nでも、本当に戦いはもういいんだ","1"},//112
        {"ドゥーガルド：\nでは貴様の目的は一体なんなのだ\nアデュラよ！","0"},//113
        {"アデュラ：\n僕はね\n一度君達と戦ってみたかっただけなんだよ","1"},//114
        {"アデュラ：\nだって力が弱まっていたとはいえ\nあの深淵の魔獣を魔界に送り返す人間がいるなんて正直驚いたからね","1"},//115
        {"アデュラ：\nどんな人たちかなぁって興味が湧いてさ","1"},//116
        {"デルフィナ：\nじゃあ、最初に会った時になぜ戦いを仕掛けてこなかったの？","0"},//117
        {"アデュラ：\nそれ聞いちゃう？","1"},//118
        {"アデュラ：\nはっきり言うと、あまりに弱そうだったからやる気なくなっちゃったんだよね","1"},//119
        {"アデュラ：\nだから少しでも強くなってもらおうと思ってここまで来てもらったってわけ","1"},//120
        {"カルロス：\nずいぶん俺たちをなめてくれたもんだぜ","0"},//121
        {"アデュラ：\nでも実際すっごく強くなったじゃない","1"},//122
        {"カルロス：\n…けっ","0"},//123
        {"フィーネ：\nで、気が済んだお前はこれからどうするんだ？","0"},//124
        {"アデュラ：\nおとなしく戻るよ、魔界にね","1"},//125
        {"アデュラ：\n最初にも言ったけど、僕はこの世界を破壊するとかそういったことに興味はないんだ","1"},//126
        {"アデュラ：\nむしろ君達みたいな面白い生き物がいなくなっちゃうのは寂しいしね","1"},//127
        {"トリスタン：\n魔王の言うことなど信用できませんね","0"},//128
        {"アデュラ：\n別に信用してくれなくていいよ","1"},//129
        {"アデュラ：\n深淵の扉を閉めれば、いくら僕だってこっちの世界に来ることはできないんだからさ","1"},//130
        {"アデュラ：\n…また聖杯の光が消えない限りはね","1"},//131
        {"そこでアデュラはニヤリと笑いました","2"},//132
        {"アデュラ：\nということで、お別れだよ","1"},//133
        {"そう言うとアデュラは深淵の扉の向こう側へ歩き始めました","2"},//134
        {"それに合わせるかのように聖杯の燭台にゆっくりと光が戻っていきます","2"},//135
        {"アメリア：\n聖杯の光が戻ってきました！","0"},//136
        {"クローディア：\n良かった…","1"},//137
        {"アヤメ：\n深淵の扉も閉じていくぞ","0"},//138
        {"聖杯の光が灯ると同時に\n鈍い音を放ちながら\n深淵の扉が閉じ始めます","2"},//139
        {"ユーリ：\nやれやれ…\nどうなるかと思ったぜ","0"},//140
        {"アデュラ：\nあ、そうそう","1"},//141
        {"閉じていく扉の抜こう側で\nアデュラがこちらに振り返ります","2"},//142
        {"アデュラ：\n一つ言い忘れたことがあったんだけど","1"},//143
        {"アデュラ：\nもし深淵の扉の先に興味があるなら遊びにおいでよ","1"},//144
        {"アデュラ：\n魔界まで永遠に続く深淵があるだけどね","1"},//145
        {"ユーリ：\n誰がそんな恐ろしい場所に行くか！","0"},//146
        {"アデュラ：\n別に無理にとは言わないけど","1"},//147
        {"アデュラ：\nちなみに聖杯の騎士団の初代団長さんはこっちに来たんだよ","1"},//148
        {"ドゥーガルド：\nベアトリクス様の事か…","0"},//149
        {"アメリア：\n確かベアトリクス様は深淵に探索に出たまま消息不明になったって…","0"},//150
        {"アデュラ：\nくくっ\n消息不明ねぇ","1"},//151
        {"アデュラ：\n君達もこっちに来たら彼女について何かわかるかもしれないよ？","1"},//152
        {"アデュラ：\nまぁ、彼女が深淵でどうなったかは知らないほうがいいかもしれないけどね","1"},//153
        {"アデュラ：\nふふふ…","1"},//154
        {"アデュラ：\nそれじゃあ","1"},//155
        {"そういうアデュラを深淵の扉がさえぎり、そして扉は閉まりました","2"},//156
        {"デルフィナ：\nこれで終わったわね","0"},//157
        {"カルロス：\nったく\nもう魔王の相手はごめんだぜ","1"},//158
        {"フィーネ：\n２度と会いたくないぞ","0"},//159
        {"アメリア：\nしかし団長\nさっきのベアトリクス様の件、どうしますか？","1"},//160
        {"トリスタン：\nたしかに少し気になりますね","0"},//161
        {"トリスタン：\nアデュラは彼女がどうなったのかを知っているような口ぶりでしたし","0"},//162
        {"ボルトン：\nふむ\n彼女がいた時代は何百年も前の話じゃ","1"},//163
        {"ボルトン：\nもう生きているはずもあるまい","1"},//164
        {"アメリア：\nそれはそうなんですが\n気になりませんか？","0"},//165
        {"アメリア：\n彼女がなぜ一人で深淵に向かったのか…","0"},//166
        {"レオン：\n気持ちはわかるが、深淵はただの興味本位でいくような場所ではないぞ","1"},//167
        {"アメリア：\nそれはわかっています","0"},//168
        {"アメリア：\nだから判断は団長にお任せします","0"},//169
        {"アメリア：\n団長\nもし深淵の先に興味があれば探索を命じてください","0"},//170
        {"アメリア：\nただ、この先は聖杯の光も届かない深淵です","0"},//171
        {"アメリア：\n今までのように聖杯の光を灯しながら進むことはできないので注意してくださいね","0"},//172
        {"※この先はどこまでいってもショートカットが開通しません。\nご注意ください","2"},//173
        {"物語はまだ続きます\n深淵の奥へ進み、行方位不明になった聖杯の騎士を探してみましょう\n","2"},//174
        {"深淵の魔獣があなたの前から去ると、別の魔王が姿を現しました","2"},//175
        {"漆黒のアデュラ：\nやぁ\nまた会えたね","1"},//176
        {"レオン：\n貴様は漆黒のアデュラ！","0"},//177
        {"漆黒のアデュラ：\n君たちには本当に驚かされるよ","1"},//178
        {"漆黒のアデュラ：\nまさか六魔王を全員撃退するなんてね","1"},//179
        {"トリスタン：\n今度は一体何をしに来たのです！？","0"},//180
        {"漆黒のアデュラ：\nそう警戒しないでよ","1"},//181
        {"漆黒のアデュラ：\n僕はあいかわらず君たちの味方さ","1"},//182
        {"カルロス：\n味方だぁ？","0"},//183
        {"カルロス：\n冗談にしては笑えないぜ","0"},//184
        {"漆黒のアデュラ：\n僕は冗談は言わないよ","1"},//185
        {"漆黒のアデュラ：\nその証拠にホラ\nこれをあげようと思ってさ","1"},//186
        {"そう言うとアデュラは何か肉片のような塊を差し出しました","2"},//187
        {"アメリア：\nこ…これはいったい…","0"},//188
        {"漆黒のアデュラ：\n君たちの探していたものだよ","1"},//189
        {"ドゥーガルド：\nまさか…！！","0"},//190
        {"漆黒のアデュラ：\nそう、これが君たちが探していたベアトリクスだよ！","1"},//191
        {"ボルトン：\n…くっ","0"},//192
        {"デルフィナ：\n…まぁ、想像通りだったわね","0"},//193
        {"デルフィナ：\n深淵に一人で行ったのだもの\n無事でいられたはずがない…","0"},//194
        {"漆黒のアデュラ：\nふーん\n意外に冷静だね","1"},//195
        {"漆黒のアデュラ：\n…つまらないな","1"},//196
        {"クローディア：\nそれで…？","0"},//197
        {"クローディア：\nあなたはなにがしたいのですか？\nこのように死者を弄ぶようなことをして！","0"},//198
        {"漆黒のアデュラ：\n死者…？","1"},//199
        {"漆黒のアデュラ：\nふふふ…","1"},//200
        {"レオン：\n何を笑っている？","0"},//201
        {"漆黒のアデュラ：\nコレはね\nまだ死んでないんだよ","1"},//202
        {"ユーリ：\nは？","0"},//203
        {"漆黒のアデュラ：\nいや、殺してないっていうのが正しいかな","1"},//204
        {"ドゥーガルド：\n貴様は一体何を言っているのじゃ！？","0"},//205
        {"漆黒のアデュラ：\nまぁ、見ててよ","1"},//206
        {"そう言うとアデュラは\n先ほどの塊を掲げました","2"},//207
        {"漆黒のアデュラ：\nあ、他の魔王たちが持ってたやつもこっちに持ってきて","1"},//208
        {"キャス：\n魔王たちが落としたあの奇妙な塊のこと…？","0"},//209
        {"漆黒のアデュラ：\nそうそう\nほら早く早く！","1"},//210
        {"その言葉に誰かが\n反応するまでもなく\n奇妙な塊はアデュラの元に\n吸い寄せられていきます","2"},//211
        {"漆黒のアデュラ：\nじゃあ、いくよ！","1"},//212
        {"アデュラが叫ぶと\n集まった塊たちが一つにまとまり\nそして…","2"},//213
        {"？？？：\n…うう","0"},//214
        {"？？？：\nわたしは…いったい…","0"},//215
        {"漆黒のアデュラ：\nじゃじゃーん！","1"},//216
        {"漆黒のアデュラ：\n彼女が君たちが探していたベアトリクスだよ","1"},//217
        {"アヤメ：\nば、馬鹿な！","0"},//218
        {"ボルトン：\nなんじゃこれは！\nいったい何が起こっておるんじゃ！？","0"},//219
        {"漆黒のアデュラ：\nはいはい\n落ち着いて落ち着いて","1"},//220
        {"漆黒のアデュラ：\nちゃんと説明するから","1"},//221
        {"カルロス：\n説明たって…\n説明されて冷静になれるようなことじゃないぜ、これはよ！","0"},//222
        {"漆黒のアデュラ：\nまぁ、とりあえず聞いてよ","1"},//223
        {"漆黒のアデュラ：\nベアトリクス…\n彼女は聖杯に選ばれた最初の人間でね","1"},//224
        {"漆黒のアデュラ：\n僕たち魔王はそんな彼女に興味津々だったわけ","1"},//225
        {"漆黒のアデュラ：\nでも深淵の扉の向こうには行けない","1"},//226
        {"漆黒のアデュラ：\nだから彼女にこっち側に来てもらうことにしたんだ","1"},//227
        {"ベアトリクス：\n…","0"},//228
        {"漆黒のアデュラ：\nふふ…ベアトリクス\n君はある時から毎日のように深淵の扉が開いて世界が滅ぶ夢を見るようになった","1"},//229
        {"漆黒のアデュラ：\nそしてその夢が聖杯が見せる\n予知夢だと勘違いをした。\nそうだろ？","1"},//230
        {"ベアトリクス：\nええ、そうです\nしかしそれは間違っていたのですね…","0"},//231
        {"漆黒のアデュラ：\nそうさ\nあれは僕たちが見せていた悪夢だったんだよ","1"},//232
        {"漆黒のアデュラ：\nそうとは知らず君はこっち側で起きていることを調べようと一人で来てしまった！\nアハハハ！","1"},//233
        {"ドゥーガルド：\nベアトリクス様、なんという無茶を…！","1"},//234
        {"ドゥーガルド：\nなぜ騎士団を連れて行かなかったのですか！？","1"},//235
        {"ベアトリクス：\n…ここに来ることがどれだけ危険かは承知していました","0"},//236
        {"ベアトリクス：\nだからこそ、私一人で行くべきだと考えたのです","0"},//237
        {"ベアトリクス：\n聖杯を守る者たちを絶やすことは絶対に避けなければならないことですから","0"},//238
        {"漆黒のアデュラ：\nそいうわけで、のこのこ一人できた彼女を僕たちはバラバラにしたってわけ","1"},//239
        {"ユーリ：\nば…バラバラって…","0"},//240
        {"漆黒のアデュラ：\nいや、バラバラにしたけど殺しはしなかったよ","1"},//241
        {"漆黒のアデュラ：\nだって殺しちゃったら調べられないでしょ\nいろいろとさ","1"},//242
        {"漆黒のアデュラ：\nだから彼女の魂を６つに分けて、六魔王でそれをひとつずつ持つことにしたんだ","1"},//243
        {"クローディア：\n命をまるで物のように…！","0"},//244
        {"デルフィナ：\nクローデイア、今は落ち着いて","0"},//245
        {"漆黒のアデュラ：\nでももう彼女の魂から得られる情報もなさそうだし","1"},//246
        {"漆黒のアデュラ：\n用済みになったから君たちに返そうと思ってさ","1"},//247
        {"ボルトン：\n貴様！\n我々を愚弄するのも大概にせいよ！","0"},//248
        {"漆黒のアデュラ：\nそれにまた面白そうな逸材が見つかったからね","1"},//249
        {"フィーネ：\nまさか団長のことを言っているのか！？","0"},//250
        {"漆黒のアデュラ：\nふふふ…\nさぁ、どうかな？","1"},//251
        {"漆黒のアデュラ：\nとりあえず、用済みの彼女は返したからね","1"},//252
        {"漆黒のアデュラ：\nそれじゃあ\n…また","1"},//253
        {"ボルトン：\n待て！\n逃げる気か！！","0"},//254
        {"ボルトンの言葉が終わらぬうちに漆黒の光とともにアデュラは消えました","2"},//255
        {"アヤメ：\n追うか！？\n団長","0"},//256
        {"ドゥーガルド：\n追ってはならん！","1"},//257
        {"ドゥーガルド：\n…ここは深淵じゃ\n下手に深追いすれば命はないぞ","1"},//258
        {"アヤメ：\n…くっ！\n無念だ","0"},//259
        {"トリスタン：\nそれよりもベアトリクス様、お体は大丈夫ですか？","1"},//260
        {"ベアトリクス：\n少し頭がぼやけていますが…\n大丈夫です","0"},//261
        {"ベアトリクス：\nあの…今は何年でしょうか？","0"},//262
        {"アメリア：\n今は女王歴312年の収穫期です\nベアトリクス様","1"},//263
        {"ベアトリクス：\n女王歴…？","0"},//264
        {"ベアトリクス：\nどうやら私は随分長い間、彼らに拘束されていたようですね","0"},//265
        {"ベアトリクス：\nでもよかった…\nこの時代にも聖杯の騎士団は存続しているのですね","0"},//266
        {"クローディア：\n聖杯の光も無事灯っておりますわ","1"},//267
        {"ベアトリクス：\nそうですか…\n安心しました","0"},//268
        {"フィーネ：\n団長\nベアトリクス様が生きていたということを早く皆に伝えよう","1"},//269
        {"キャス：\nこれって大ニュースだよね！？","0"},//270
        {"レオン：\nしかし信じてもらえないかもしれないぞ\nこのような話…","0"},//271
        {"ベアトリクス：\nその事なんですが","1"},//272
        {"ベアトリクス：\n私が誰であるかは他の方々には秘密にしてもらえませんか？","1"},//273
        {"ユーリ：\nえ？\nどうしてですか？","0"},//274
        {"ベアトリクス：\n私が現れたことで無用な混乱が起こることは避けたいのです","1"},//275
        {"キャス：\n混乱が起こるって…なんで？","0"},//276
        {"デルフィナ：\nベアトリクス様は聖杯の騎士団の初代団長よ","1"},//277
        {"デルフィナ：\nキャスにはわからないかもしれないけど、聖杯の騎士たちにとっては神様みたいな人なの","1"},//278
        {"キャス：\n神様？\nそうなの？","0"},//279
        {"ドゥーガルド：\n馬鹿者が！\n血の契約を交わしたすべての者のはベアトリクス様の血を受け継いでおるのだぞ！","1"},//280
        {"トリスタン：\n彼女の血が混じることで血の癒しなどの様々な奇跡を起こせるようになるんです","0"},//281
        {"ユーリ：\nそうだったのか…\nい、いや、俺は知ってたけどさ","1"},//282
        {"キャス：\nじゃあ、ベアトリクス様は団長のお母さんみたいなものか","0"},//283
        {"デルフィナ：\nふふふ\n間違ってはいないわね","1"},//284
        {"カルロス：\nだから彼女の存在が知れれば、聖杯の騎士たちの指揮系統が乱れる恐れがある…と","1"},//285
        {"キャス：\nたしかにクラウス様よりお母さんのいうこと聞きたいもんね","0"},//286
        {"クローディア：\nそれだけじゃありませんわ","1"},//287
        {"クローディア：\nベアトリクス様は一部地域では神格化されています","1"},//288
        {"クローディア：\nだから彼女がこの地にいるとなれば、要らぬ争いを生むかもしれません","1"},//289
        {"ベアトリクス：\n私はすでに死んだ存在です","0"},//290
        {"ベアトリクス：\n無用にその事実を変えたくはありません","0"},//291
        {"アメリア：\n団長\nベアトリクス様の言われるとおり\nこの件は伏せておいたほうがよさそうですね","1"},//292
        {"アヤメ：\nしかし、貴方はこれからどうするのだ？","0"},//293
        {"ベアトリクス：\nそれなのですが、団長様","1"},//294
        {"ベアトリクス：\n私をあなたの騎士団に入れてもらえないでしょうか？","1"},//295
        {"ドゥーガルド：\nなんと！？","0"},//296
        {"ベアトリクス：\n私は常に聖杯と共にあらねばなりません","1"},//297
        {"ベアトリクス：\nでも、他の皆には私が何者であるかを知られるわけにはいかない…","1"},//298
        {"アメリア：\nだから私たちの騎士団に入るというわけですね","0"},//299
        {"ベアトリクス：\nそうです","1"},//300
        {"ユーリ：\n初代団長が俺たちの仲間に…？","0"},//301
        {"カルロス：\nすごいことになってきたな\nおい！","1"},//302
        {"アメリア：\nあ、あの…団長\nどうするんですか…？","0"},//303
        {"あなたはベアトリクスの申し出に戸惑いながらも、彼女を騎士団の一員にすることにしました","2"},//304
        {"キャス：\nこれでお母さんも私たちの仲間だね！","1"},//305
        {"クローディア：\nベアトリクス様\nこれからよろしくお願いしますね","1"},//306
        {"トリスタン：\nあなたと共に戦えるなんて、身にあまる光栄です","0"},//307
        {"ドゥーガルド；\n信じられん\nワシがベアトリクス様と同じ騎士団にいるとは…","1"},//308
        {"フィーネ：\nふふ…団長よ、安心しろ\n誰が騎士団に入ろうが、私たちの団長はお前だけだ","0"},//309
        {"ベアトリクス：\n団長様\nひとつ伝えておかなければならないことがります","1"},//310
        {"ベアトリクス：\n私はすでに他の者たちと血の契約を交わしているため、あなたとは血の契約を結ぶことができません","1"},//311
        {"ベアトリクス：\nそれゆえ、あなたの血の癒しを受けることはできないので注意してください","1"},//312
        {"ベアトリクス：\nでは、このような私がどこまでお役に立てるかわかりませんが…","1"},//313
        {"ベアトリクス：\nこれからよろしくお願いしますね\n団長様","1"},//314
        {"こうしてあなたの騎士団にベアトリクスが入ることになりました","2"},//315
        {"これで聖杯を守る騎士たちの\n物語は終わりとなります","2"},//316
        {"ここまでゲームプレイして下さり\n本当にありがとうございました！","2"},//317
        {"この後も深淵をどこまで進めるか\nぜひ挑戦をしてみてください","2"},//318
    };

    /// <summary>
    /// English partner of SPEventTextJP, with the same 319 rows and the same flag on the rows
    /// compared (row 41 "1", row 44 "0", row 315 "2" in both), so a row index picks the same step
    /// in either language. In SPExEventNum, keyed by these rows, column 2 stays fixed per speaker
    /// (rows 5, 14 and 15 all carry 15) and spans 0–16, the row range of the 17-row SpriteParam
    /// table. Keys 134 and 305 each appear twice there, and rows such as 0, 3, 29, 30 and 103 have
    /// no entry, so a lookup by key can find zero, one or two rows.
    /// </summary>
    public static string[,] SPEventTextEn =
    {
        {"Upon returning to the Order’s headquarters, an eerie voice addresses you from some unseen place.","2"},//0
        {"???:\nEhehe. Bravo, bravo, brave knights!","1"},//1
        {"Klaus:\nWh-!?\nWho goes there?","0"},//2
        {"Suddenly, the air before your eyes shifts, and the speaker appears.","2"},//3
        {"???:\nEheh, lovely to meet you all.","1"},//4
        {"Adula:\nI am Adula, one of the six devil kings of Hell.","1"},//5
        {"Duggard:\n“Adula”?","0"},//6
        {"Juriy:\nA devil king?\nIt- you're- you’re lying.","0"},//7
        {"Carlos:\nWhat nonsense!","1"},//8
        {"Carlos:\nWe’ve just returned from banishing the devil king back to Hell!","1"},//9
        {"Duggard:\n...no, Carlos\nBefore us is another devil king, not the same as the demonic beast from the abyss.","0"},//10
        {"Duggard:\nThis is Adula the Ebony, one of the six devil kings who reign in Hell.","0"},//11
        {"Amelia:\nYou’re joking.","0"},//12
        {"Amelia:\nYou’re telling me we’ve got another devil king on our hands?","0"},//13
        {"Adula:\nEhehe- don’t look so disappointed.","1"},//14
        {"Adula:\nUnlike that fool, I don’t have the slightest interest in destroying your little world.","1"},//15
        {"Leon:\nThen what exactly are you doing here?","0"},//16
        {"Ayame:\nYou are our sworn enemy.\nEither return to your realm or perish!","0"},//17
        {"Adula:\nOh my. It’s gotten rather hot in here all of a sudden.","1"},//18
        {"Adula:\nSettle down, children.","1"},//19
        {"Adula:\nI’ve simply come to let you in on some juicy news.","1"},//20
        {"Delphina:\nJuicy... news?","0"},//21
        {"Adula:\nThe juiciest. I’m sure you’ll just burst when you hear it.","1"},//22
        {"Cath:\nWell, come on! What is it?\nSomething that good, huh.","0"},//23
        {"Adula:\nYou want me to tell you?","1"},//24
        {"Cath:\nYes, tell us!","0"},//25
        {"Claudia:\nCath!","1"},//26
        {"Adula:\nThe truth is...","1"},//27
        {"Adula:\nThe Abyssal Door has been opened!","1"},//28
        {"…","2"},//29
        {"… ...","2"},//30
        {"Adula:\n...what?","1"},//31
        {"Adula:\nI was hoping for a little more shock and awe.","1"},//32
        {"Feeney:\nWhat’s this door you’re talking about?","0"},//33
        {"Adula:\nWhat a letdown! You don’t have any grasp of what’s really important at all, do you.","1"},//34
        {"Adula:\n“What door,” indeed!","1"},//35
        {"Duggard:\nNo, your explanation was fine.","0"},//36
        {"Duggard:\nI myself understood it all too well, but was struck dumb by its implications.","0"},//37
        {"Adula:\nEheheh- very good!","1"},//38
        {"Adula:\nPrecisely like it should!","1"},//39
        {"Cath:\nMaster Duggard, what does he mean, “the Abyssal Door has been opened?”","0"},//40
        {"Duggard:\nPut simply, the monsters of Hell may now move freely between their world and ours.","1"},//41
        {"Tristan:\nBut, Duggard, that means-","0"},//42
        {"Juriy:\nYou gotta be kidding!\nIf that’s the case, we’re going to have monsters up to our ears!","1"},//43
        {"Claudia:\nEven with the light of the Grail now returned to the world...","0"},//44
        {"Adula:\nOh, perfect, perfect!\nThat right there, that’s just the kind of face I wanted to see.","1"},//45
        {"Bolton:\nDemon filth! Is this your doing?","0"},//46
        {"Adula:\nAlas, it was not I.","1"},//47
        {"Adula:\nIt was the demonic beast from the abyss.","1"},//48
        {"Leon:\nThe demonic beast from the abyss?","0"},//49
        {"Adula:\nAfter the light of the Grail went out and he was summoned to this realm, the very first thing he did was open the door of the abyss.","1"},//50
        {"Adula:\nBefore, the power of the Grail’s light had kept it shut tight.","1"},//51
        {"Adula:\nThe only time the door can be broken open is when the light of the Grail has faded.","1"},//52
        {"Duggard:\nSo that’s what that beast has wrought.","0"},//53
        {"Adula:\nPerhaps he had hoped to call in some backup?","1"},//54
        {"Adula:\nHe always did do things in such a muddle.","1"},//55
        {"Adula:\nAnyway, that’s why the Abyssal Door is wide open right now.","1"},//56
        {"Klaus:\nWhat a mess he’s left us with...","1"},//57
        {"Claudia:\nLord Klaus.\nIsn’t there anything we can do to shut the Abyssal Door once it’s been opened?","1"},//58
        {"Klaus:\nThere is a way, but it’s far too risky.","0"},//59
        {"Klaus:\nWe’d need to descend directly to the door and shed the light of the Grail there.","0"},//60
        {"Cath:\nIs a journey to the Abyssal Door really that dangerous?","1"},//61
        {"Duggard:\nIt certainly is!","0"},//62
        {"Duggard:\nNow that the door is opened, it will have been transformed into a nest of monsters.","0"},//63
        {"Duggard:\nAlso, the abyss is near to Hell.","0"},//64
        {"Duggard:\nThe monsters we fight there will be strengthened many times over.","0"},//65
        {"Duggard:\nAs we are now, descending to the Abyssal Door is unthinkable.","0"},//66
        {"Tristan:\nDuggard...","1"},//67
        {"Klaus:\nI can’t deny it’s near impossible for us to reach the door in one push.","0"},//68
        {"Tristan:\nMy lord, to hear even you say so!","1"},//69
        {"Klaus:\nHowever, if we were to first use the Grail’s light to light the holy sconces found scattered around the abyss...","0"},//70
        {"Duggard:\nI see, I see!\nYes, we could go on by weakening the influence of Hell’s aura bit by bit.","1"},//71
        {"Klaus:\nExactly.","0"},//72
        {"Klaus:\nGoing next to where the light of the Grail shines will be that much easier.","0"},//73
        {"Leon:\nIt definitely seems we’d have a better chance of surviving doing that than going straight to the door.","1"},//74
        {"Delphina:\nThen it’s decided... right?","0"},//75
        {"Carlos:\nNot much choice, is there? \nLooks like it’s a search of the abyss for us.","0"},//76
        {"Adula:\nMy- it looks like you’re all raring and ready to go!","1"},//77
        {"Adula:\nI’ll just scoot ahead down to the Abyssal Door and wait for you, then.","1"},//78
        {"Adula:\nDo try not to get killed on the way!","1"},//79
        {"With that, Adula tears a thin rent through space with his finger, steps through, and disappears.","2"},//80
        {"Feeney:\nIs he finally gone?","0"},//81
        {"Juriy:\n...did he just say he’d be waiting for us?","1"},//82
        {"Claudia:\nI’m certain he did.","0"},//83
        {"Juriy:\nWhy would he wait for us, though?","1"},//84
        {"Delphina:\nIt’s obvious he’s plotting something.","0"},//85
        {"Ayame:\nAnything a devil king is scheming is sure to be rotten.","1"},//86
        {"Bolton:\nHmph! It’s not any concern to us what he’s planning.","0"},//87
        {"Bolton:\nI was just thinking it was getting too quiet ‘round here.","0"},//88
        {"Bolton:\nLet’s go tear it up down in the abyss!","0"},//89
        {"Juriy:\nYou’re getting too worked up, gramps.","1"},//90
        {"Amelia:\nOrder Master, let’s head out!","0"},//91
        {"Amelia:\nWe’re the only one's who can do this.","0"},//92
        {"Ayame:\nIt’s up to us.","1"},//93
        {"Carlos:\nNot an hour back from the Lighthouse of the World! Never a dull moment with us.","0"},//94
        {"Leon:\nHere we go again... just when I thought we’d get some rest.","1"},//95
        {"Feeney:\nWhat’s that, Leon? Fine, we’ll just leave you to rest here.","0"},//96
        {"Klaus:\nYou don’t command the most reliable of knights, do you?","1"},//97
        {"Klaus:\nAll right then. Knight Master of the Fifth Order!\nTo the abyss!","1"},//98
        {"Klaus:\nTo seal the Abyssal Door, you need to bring the light of the Holy Grail to the abyss.","1"},//99
        {"Klaus:\nListen, everyone. You’re our last chance. I’m depending on you.","1"},//100
        {"With that, you set off to the abyssal corridor to bring the light of the Grail to the abyss.","2"},//101
        {"Adula:\nOh- that’s quite enough of that!","1"},//102
        {"Mid-battle, Adula suddenly halts the fight.","2"},//103
        {"Adula:\nYou lot really have put on some muscle.","1"},//104
        {"Adula:\nHow delightful!","1"},//105
        {"Leon:\nWhat are you going on about?","0"},//106
        {"Bolton:\nThis fight ain’t anywhere near over yet!","0"},//107
        {"Adula:\nEhehe- what spirit! What bravery!","1"},//108
        {"Adula:\nEven though you’re all just barely standing.","1"},//109
        {"Bolton:\nW-what? Craven devil!","0"},//110
        {"Adula:\nOhoho- my most sincere apologies. Touch a nerve, did I?","1"},//111
        {"Adula:\nHowever, I think I’ll wrap up our little tussle here.","1"},//112
        {"Duggard:\nAdula, you fiend! What exactly is your intention in all of this?","0"},//113
        {"Adula:\nMoi? I just thought it’d be nice to lock horns with you a bit, is all.","1"},//114
        {"Adula:\nHonestly, weak as you were, I was shocked to hear you managed to send the demonic beast from the abyss back to Hell.","1"},//115
        {"Adula:\nI just had to know what kind of human could do that.","1"},//116
        {"Delphina:\nThen why didn’t you make up some excuse to fight us at our first meeting?","0"},//117
        {"Adula:\nYou really want to know?","1"},//118
        {"Adula:\nTruth be told, you were all so pitifully weak that I completely lost interest.","1"},//119
        {"Adula:\nI thought it’d be peachy to have you come here after you toughened up a bit.","1"},//120
        {"Carlos:\nYou took us for a bunch of complete lightweights...","0"},//121
        {"Adula:\nBut really - haven’t you gotten much more powerful?","1"},//122
        {"Carlos:\n...even so!","0"},//123
        {"Feeney:\nSo, you’ve gotten your kicks. What now?","0"},//124
        {"Adula:\nI’m going to quietly return to Hell like a good little demon.","1"},//125
        {"Adula:\nI told you so when we first met, but I’ve not a smidgeon of interest in destroying this world.","1"},//126
        {"Adula:\nQuite the contrary, I’d be heartbroken if there weren’t interesting creatures like you running around.","1"},//127
        {"Tristan:\nThe words of a devil king are hardly to be trusted.","0"},//128
        {"Adula:\nCall me a liar, I don’t mind.","1"},//129
        {"Adula:\nAfter all, if you can shut the Abyssal Door, even I won’t be able to pop over here to visit.","1"},//130
        {"Adula:\n...that is, if the light of the Holy Grail still shines.","1"},//131
        {"Saying this, Adula grins wickedly.","2"},//132
        {"Adula:\nAnyway, it’s time for me to say farewell.","1"},//133
        {"With those words, Adula begins to walk toward the other side of the Abyssal Door.","2"},//134
        {"As if matching his steps, the light of the Grail in the sconce slowly grows stronger.","2"},//135
        {"Amelia:\nThe light of the Holy Grail has returned!","0"},//136
        {"Claudia:\nOh, thank goodness.","1"},//137
        {"Ayame:\nThe Abyssal Door’s closing, too.","0"},//138
        {"As the light of the Holy Grain shines, the door starts to close with a heavy groan.","2"},//139
        {"Juriy:\nWell, I’ll be. I was wondering how it would turn out.","0"},//140
        {"Adula:\nOh- wait, forgetful old me!","1"},//141
        {"Adula turns to you from the other side of the door as it is closing.","2"},//142
        {"Adula:\nThere was something I was going to tell you.","1"},//143
        {"Adula:\nIf you’re ever curious what it’s like on the other side of the Abyssal Door, be sure to stop in for a visit!","1"},//144
        {"Adula:\nThough, you know, the abyss does continue endlessly down into Hell.","1"},//145
        {"Juriy:\nWho would ever want to go to such an awful place?","0"},//146
        {"Adula:\nPlease, feel free to turn down my kind invitation.","1"},//147
        {"Adula:\nBut, by the way, did you know? The first Grand Master came down this way.","1"},//148
        {"Duggard:\nHe must be speaking of Lady Beatrix.","0"},//149
        {"Amelia:\nThat’s right. She was never heard from again after setting out to explore the abyss.","0"},//150
        {"Adula:\nOhoho- never heard from again, indeed.","1"},//151
        {"Adula:\nPerhaps if you all decide to come have a visit, you might learn a thing or two about her.","1"},//152
        {"Adula:\nThen again, you might live a much happier life if you don’t find out what became of her.","1"},//153
        {"Adula:\nEhehe...","1"},//154
        {"Adula:\nBye for now!","1"},//155
        {"Cutting off your view of Adula, the Abyssal Door closes completely.","2"},//156
        {"Delphina:\nIs it over, then?","0"},//157
        {"Carlos:\nI hope so! I’ve had enough of devil kings, thanks.","1"},//158
        {"Feeney:\nI never want to see him again, for sure.","0"},//159
        {"Amelia:\nWhat do you think, Order Master? About what he said about Lady Beatrix?","1"},//160
        {"Tristan:\nI’d certainly like to know a little more.","0"},//161
        {"Tristan:\nAdula spoke as if he knew what befell the first Grand Master.","0"},//162
        {"Bolton:\nHmph! It’s been centuries since her day.","1"},//163
        {"Bolton:\nShe’d be dust and bones by now.","1"},//164
        {"Amelia:\nThat may be so, but aren’t you curious?","0"},//165
        {"Amelia:\nAbout why it is she went to the abyss alone?","0"},//166
        {"Leon:\nI understand how you feel, but the abyss is not a place to drop in on curiosity alone!","1"},//167
        {"Amelia:\nYes, yes, I know.","0"},//168
        {"Amelia:\nWhich is why we should leave it to the Order Master.","0"},//169
        {"Amelia:\nOrder Master, if you’d like to know what lies in the abyss beyond, then we wait on your command for a search.","0"},//170
        {"Amelia:\nHowever, the light of the Grail will not reach into the abyss beyond.","0"},//171
        {"Amelia:\nPlease know that we won’t be able to go forward like before, when we had the light of the Grail with us.","0"},//172
        {"*From this point onward, shortcuts will not be available.\nTry testing your power by seeing how far you can advance.","2"},//173
        {"You might also come to learn something about the fate of a certain missing knight of the Order.\n","2"},//174
        {"As the demonic beast from the abyss vanishes from your sight, yet another devil king arrives.","2"},//175
        {"Adula:\nGood day, good day!\nIt seems we meet again.","1"},//176
        {"Leon:\nAdula the Ebony! Where did you crawl from?","0"},//177
        {"Adula:\nYou lot are always good for a surprise!","1"},//178
        {"Adula:\nDon’t tell me you’re opening up a devil king extermination business?","1"},//179
        {"Tristan:\nWhat do want with us this time, fiend?","0"},//180
        {"Adula:\nNo need to be so concerned.","1"},//181
        {"Adula:\nI want you to consider me your ally, just as I’ve always been.","1"},//182
        {"Carlos:\nAn... ally?","0"},//183
        {"Carlos:\nNot very funny, as jokes go.","0"},//184
        {"Adula:\nOh, but I’m not joking.","1"},//185
        {"Adula:\nI can even prove it.\nHere, I thought I’d give this as a token of my friendship.","1"},//186
        {"That said, Adula presents something that looks like a lump of butchered meat.","2"},//187
        {"Amelia:\nWhat in the...","0"},//188
        {"Adula:\nIt’s what, or should I say who, you were looking for, don’t you see?","1"},//189
        {"Duggard:\nNo, it can’t be...","0"},//190
        {"Adula:\nBut it is, it is! Here’s your missing person: Mi-i-iss Beatrix!","1"},//191
        {"Bolton:\n...you must be-","0"},//192
        {"Delphina:\nWell, it’s just as I imagined, really.","0"},//193
        {"Delphina:\nShe did head off to the abyss alone, after all. There was no way she’d be down here happy and well. ","0"},//194
        {"Adula:\nOhoho- what unexpected stoicism!","1"},//195
        {"Adula:\nI’m a little disappointed, truth.","1"},//196
        {"Claudia:\n“Disappointed”?","0"},//197
        {"Claudia:\nWhat is it exactly you wanted to do, using the dead like playthings?!","0"},//198
        {"Adula:\nThe dead?","1"},//199
        {"Adula:\nHoho, that’s priceless.","1"},//200
        {"Leon:\nWhat’s so amusing?","0"},//201
        {"Adula:\nMust I explain? Well, she isn’t dead yet, you see.","1"},//202
        {"Juriy:\nW- what?","0"},//203
        {"Adula:\nHmm, though she’s less “not dead” and more “not killed,” to be perfectly truthful.","1"},//204
        {"Duggard:\nWhat is it you mean? Speak, fiend!","0"},//205
        {"Adula:\nTake a look for yourself.","1"},//206
        {"With that, Adula holds up the lump from earlier.","2"},//207
        {"Adula:\nBring over the junk you got off the other devil kings, would you?","1"},//208
        {"Cath:\nYou mean, those odd... lumps dropped by the devil kings?","0"},//209
        {"Adula:\nYes, those are the ones.\nDon’t dawdle, now!","1"},//210
        {"Though no-one moves to respond to his words, the strange lumps begin to draw towards Adula.","2"},//211
        {"Adula:\nHere we go-o-o!","1"},//212
        {"After Adula’s shout, the collecting pieces gather together and...","2"},//213
        {"Beatrix:\n...g-uhh...","0"},//214
        {"Beatrix:\nWh- wh- am I...?","0"},//215
        {"Adula:\nTa-dah!","1"},//216
        {"Adula:\nI present to you Beatrix, the object of your questing! Applause, please.","1"},//217
        {"Ayame:\nDo- don’t be stupid!","0"},//218
        {"Bolton:\nWhat in tarnation? What the devil is this devil havin’ at?","0"},//219
        {"Adula:\nThank you, thank you, but if everyone could return to their seats and settle down.","1"},//220
        {"Adula:\nThe magician shall explain his secrets.","1"},//221
        {"Carlos:\nAn explanation? This isn’t something you can just explain away and, and leave us satisfied!","0"},//222
        {"Adula:\nMaybe so, but have a listen, anyway.","1"},//223
        {"Adula:\nYou see, Beatrix was the first human to be chosen by the Holy Grail.","1"},//224
        {"Adula:\nOf course, us devil kings were just dying of curiosity about her.","1"},//225
        {"Adula:\nAlas, we couldn’t go beyond the Abyssal Door.","1"},//226
        {"Adula:\nSo instead, we had her pop down and pay a little visit to us.","1"},//227
        {"Beatrix:\n…","0"},//228
        {"Adula:\nOhoho, that’s right, Beatrix. You remember how you began to dream, night after night, of the Abyssal Door opening and the world falling into ruin?","1"},//229
        {"Adula:\nSurely you must’ve mistaken it for a prophetic dream shown to you by the Grail?","1"},//230
        {"Beatrix:\nYes, as you say... yet, I was wrong.","0"},//231
        {"Adula:\nHow wrong, indeed! It was nothing more than a nightmare we whipped up and sent your way.","1"},//232
        {"Adula:\nAnd you, so innocent of the truth, came down here all by your lonesome to see what us naughty devils were up to. What a good laugh!","1"},//233
        {"Duggard:\nLady Beatrix, whatever were you thinking?","1"},//234
        {"Duggard:\nWhy did you not bring an order of knights with you?","1"},//235
        {"Beatrix:\nI well understood exactly how dangerous it would be to come here.","0"},//236
        {"Beatrix:\nIt was precisely because of that danger that I thought I must come alone.","0"},//237
        {"Beatrix:\nThe lives of those who protect the Grail are sacrosanct. Their existence must not be threatened.","0"},//238
        {"Adula:\nAnd so when Beatrix moseyed in here by herself all nonchalant, we decided to butcher her.","1"},//239
        {"Juriy:\nBu- butcher her...","0"},//240
        {"Adula:\nButcher her we did, yes, but kill her we did not.","1"},//241
        {"Adula:\nAfter all, the dead answer no questions, and my did we have questions.","1"},//242
        {"Adula:\nSo, we divided her into six clumps, one for each of us devil kings to have.","1"},//243
        {"Claudia:\nTo treat a life as... as simply an object!","0"},//244
        {"Delphina:\nClaudia, calm yourself. Now is not the time.","0"},//245
        {"Adula:\nSadly, we’ve squeezed every last drop of information we could from her already.","1"},//246
        {"Adula:\nShe’s no good to use anymore, so I thought she’d make a nice hand-me-down for you lot.","1"},//247
        {"Bolton:\nYou’ve been playin’ around with us long enough, hell spawn!","0"},//248
        {"Adula:\nPlus, you know, I’ve been lucky enough to find the most fascinating human, really one in a million.","1"},//249
        {"Feeney:\nAre you talking about the Order Master?","0"},//250
        {"Adula:\nEhehe! Well, well. What to do.","1"},//251
        {"Adula:\nFor now, I’ll have you take care of this... leftover.","1"},//252
        {"Adula:\nUntil next time, friends!","1"},//253
        {"Bolton:\nNot so fast!\nYou’re not getting away this ti-","0"},//254
        {"Before Bolton has a chance to finish, Adula disappears in a flash of ebony light.","2"},//255
        {"Ayame:\nOrder Master! Do we make chase?","0"},//256
        {"Duggard:\nNo, we mustn’t!","1"},//257
        {"Duggard:\nTo pursue him blindly into the abyss will surely cost us our lives.","1"},//258
        {"Ayame:\nThis really boils my blood! ","0"},//259
        {"Tristan:\nMore than that, what of Lady Beatrix? My lady, are you well?","1"},//260
        {"Beatrix:\nMy mind still feels a little clouded, but... yes, I’m well enough.","0"},//261
        {"Beatrix:\nMay I ask, what year is it?","0"},//262
        {"Amelia:\nIt is harvest season now, Lady Beatrix, in the 312th year of the Queen.","1"},//263
        {"Beatrix:\nThe year of... of the Queen?","0"},//264
        {"Beatrix:\nThe devil kings truly have held me in bondage for untold ages, it seems.","0"},//265
        {"Beatrix:\nStill, it gladdens my heart to hear the Knights of the Holy Grail have continued to this day.","0"},//266
        {"Claudia:\nAnd the light of the Grail shines still, my lady.","1"},//267
        {"Beatrix:\nIt relieves me to hear so.","0"},//268
        {"Feeney:\nOrder Master.\nWe’ve got to hurry and tell everyone that Lady Beatrix still lives!","1"},//269
        {"Cath:\nIt’ll be the news of the century!","0"},//270
        {"Leon:\nI don’t think people will be so quick to believe us though, not a story like this.","0"},//271
        {"Beatrix:\nActually, about that matter...","1"},//272
        {"Beatrix:\nCould I ask a favor of you? Could you keep the truth of my identity a secret?","1"},//273
        {"Juriy:\nA secret? Why a secret?","0"},//274
        {"Beatrix:\nI wish to avoid the needless confusion that my appearance would cause.","1"},//275
        {"Cath:\nConfusion? Why would there be any confusion?","0"},//276
        {"Delphina:\nLady Beatrix was the first Grand Master of the Knights of the Holy Grail.","1"},//277
        {"Delphina:\nCath, though you might not know this, she is almost like a goddess to us knights.","1"},//278
        {"Cath:\nA... a goddess? Really?","0"},//279
        {"Duggard:\nHave you lost your wits? All those who join the blood pact do so as inheritors of Lady Beatrix’s blood!","1"},//280
        {"Tristan:\nIn mixing their blood with hers, people are able to conjure miracles like the healing of blood.","0"},//281
        {"Juriy:\nThat’s what was goi- err, I mean, yes, I knew that, but still.","1"},//282
        {"Cath:\nSo, I guess Lady Beatrix is kind of like the Grand Master’s mother.","0"},//283
        {"Delphina:\nHehe! Perfectly said, Cath.","1"},//284
        {"Carlos:\nWhich means if news got out about her identity the order’s whole chain of command would be thrown into disarray.","1"},//285
        {"Cath:\nToo true. I’d certainly rather listen to Mom instead of Klaus.","0"},//286
        {"Claudia:\nThat’s not the only problem, either.","1"},//287
        {"Claudia:\nThere are regions where Lady Beatrix has been deified, as well.","1"},//288
        {"Claudia:\nPointless bloodshed might erupt if it came to be known she was here.","1"},//289
        {"Beatrix:\nThe person I was has died.","0"},//290
        {"Beatrix:\nI have no desire to needlessly change that reality.","0"},//291
        {"Amelia:\nOrder Master.\nJust as Lady Beatrix says, it seems best for us not to reveal this matter to the world.","1"},//292
        {"Ayame:\nThen, what will you do from here?","0"},//293
        {"Beatrix:\nRegarding that, I have something to ask the Order Master.","1"},//294
        {"Beatrix:\nWould you include me as one among your knights?","1"},//295
        {"Duggard:\nLady Beatrix!","0"},//296
        {"Beatrix:\nI must remain with the Grail always.","1"},//297
        {"Beatrix:\nHowever, it is imperative that no-one comes to know who it is that I am.","1"},//298
        {"Amelia:\nAnd so you ask to be counted among us knights?","0"},//299
        {"Beatrix:\nPrecisely.","1"},//300
        {"Juriy:\nSo, we’re going to have the first Grand Master on our team?","0"},//301
        {"Carlos:\nWow! Now isn’t this something!","1"},//302
        {"Amelia:\nS- so, err, Order Master. What’s your decision?","0"},//303
        {"Though uncertain about what Beatrix has offered, you decide to make her one of your knights.","2"},//304
        {"Cath:\nLooks like Mom’s one of us, now!","1"},//305
        {"Claudia:\nLady Beatrix, I pray you’ll find us acceptable as companions.","1"},//306
        {"Tristan:\nI hardly feel worthy of the honor of fighting alongside you.","0"},//307
        {"Duggard:\nUnbelievable, to think I would be in a knightly order together with Lady Beatrix.","1"},//308
        {"Feeney:\nHoho, fret not, Order Master. It doesn’t matter who joins us: you’re still our boss.","0"},//309
        {"Beatrix:\nThere is something I must tell you before we set out, Order Master.","1"},//310
        {"Beatrix:\nAs I am already bound by blood pact to others, I cannot enter into a blood pact with you.","1"},//311
        {"Beatrix:\nPlease know that, owing to that, I am not able to receive the healing of blood from you.","1"},//312
        {"Beatrix:\nI’m not certain how useful the me that stands before you now will be, but still...","1"},//313
        {"Beatrix:\nI look forward to being a member of your order.","1"},//314
        {"And in this way, Beatrix joins your order as a knight.","2"},//315
        {"Though this marks the end of the tale, thank you for playing!","2"},//316
        {"You can still explore the abyss beyond.","2"},//317
        {"Challenge yourself and see how far you can advance into the abyss.","2"},//318
    };

    //0:進行度値
    //1:表示キャラ名値
    //2:表示台詞値
    public static int[,] SPExEventNum =
    {
        {  2,0,12,0,0},
        {  4,2,15,0,0},
        {  5,2,15,0,0},
        {  6,0,10,0,0},
        {  7,0,4,0,0},
        {  8,2,8,0,0},
        {  9,2,8,0,0},
        {10,0,10,0,0},
        {11,0,10,0,0},
        {12,0,1,0,0},
        {13,0,1,0,0},
        {14,2,15,0,0},
        {15,2,15,0,0},
        {16,0,2,0,0},
        {17,0,5,0,0},
        {18,2,15,0,0},
        {19,2,15,0,0},
        {20,2,15,0,0},
        {21,0,9,0,0},
        {22,2,15,0,0},
        {23,0,11,0,0},
        {24,2,15,0,0},
        {25,0,11,0,0},
        {26,2,7,0,0},
        {27,2,15,0,0},
        {28,2,15,0,0},
        {31,2,15,0,0},
        {32,2,15,0,0},
        {33,0,3,0,0},
        {34,2,15,0,0},
        {35,2,15,0,0},
        {36,0,10,0,0},
        {37,0,10,0,0},
        {38,2,15,0,0},
        {39,2,15,0,0},
        {40,0,11,0,0},
        {41,2,10,0,0},
        {42,0,6,0,0},
        {43,2,4,0,0},
        {44,0,7,0,0},
        {45,2,15,0,0},
        {46,0,0,0,0},
        {47,2,15,0,0},
        {48,2,15,0,0},
        {49,0,2,0,0},
        {50,2,15,0,0},
        {51,2,15,0,0},
        {52,2,15,0,0},
        {53,0,10,0,0},
        {54,2,15,0,0},
        {55,2,15,0,0},
        {56,2,15,0,0},
        {57,2,12,0,0},
        {58,2,7,0,0},
        {59,0,12,0,0},
        {60,0,12,0,0},
        {61,2,11,0,0},
        {62,0,10,0,0},
        {63,0,10,0,0},
        {64,0,10,0,0},
        {65,0,10,0,0},
        {66,0,10,0,0},
        {67,2,6,0,0},
        {68,0,12,0,0},
        {69,2,6,0,0},
        {70,0,12,0,0},
        {71,2,10,0,0},
        {72,0,12,0,0},
        {73,0,12,0,0},
        {74,2,2,0,0},
        {75,0,9,0,0},
        {76,0,8,0,0},
        {77,2,15,0,0},
        {78,2,15,0,0},
        {79,2,15,0,0},
        {80,3,-1,0,0},
        {81,0,3,0,0},
        {82,2,4,0,0},
        {83,0,7,0,0},
        {84,2,4,0,0},
        {85,0,9,0,0},
        {86,2,5,0,0},
        {87,0,0,0,0},
        {88,0,0,0,0},
        {89,0,0,0,0},
        {90,2,4,0,0},
        {91,0,1,0,0},
        {92,0,1,0,0},
        {93,2,5,0,0},
        {94,0,8,0,0},
        {95,2,2,0,0},
        {96,0,3,0,0},
        {97,2,12,0,0},
        {98,2,12,0,0},
        {99,2,12,0,0},
        {100,2,12,0,0},
        {101,11,-1,0,0},
        {102,2,15,0,0},
        {104,2,15,0,0},
        {105,2,15,0,0},
        {106,0,2,0,0},
        {107,0,0,0,0},
        {108,2,15,0,0},
        {109,2,15,0,0},
        {110,0,0,0,0},
        {111,2,15,0,0},
        {112,2,15,0,0},
        {113,0,10,0,0},
        {114,2,15,0,0},
        {115,2,15,0,0},
        {116,2,15,0,0},
        {117,0,9,0,0},
        {118,2,15,0,0},
        {119,2,15,0,0},
        {120,2,15,0,0},
        {121,0,8,0,0},
        {122,2,15,0,0},
        {123,0,8,0,0},
        {124,0,3,0,0},
        {125,2,15,0,0},
        {126,2,15,0,0},
        {127,2,15,0,0},
        {128,0,6,0,0},
        {129,2,15,0,0},
        {130,2,15,0,0},
        {131,2,15,0,0},
        {133,2,15,0,0},
        {134,3,-1,0,0},
        {134,1,-1,0,0},
        {135,12,-1,0,0},
        {136,0,1,0,0},
        {137,2,7,0,0},
        {138,0,5,0,0},
        {139,13,-1,0,0},
        {140,0,4,0,0},
        {141,2,15,0,0},
        {143,2,15,0,0},
        {144,2,15,0,0},
        {145,2,15,0,0},
        {146,0,4,0,0},
        {147,2,15,0,0},
        {148,2,15,0,0},
        {149,0,10,0,0},
        {150,0,1,0,0},
        {151,2,15,0,0},
        {152,2,15,0,0},
        {153,2,15,0,0},
        {154,2,15,0,0},
        {155,2,15,0,0},
        {156,3,-1,0,0},
        {157,0,9,0,0},
        {158,2,8,0,0},
        {159,0,3,0,0},
        {160,2,1,0,0},
        {161,0,6,0,0},
        {162,0,6,0,0},
        {163,2,0,0,0},
        {164,2,0,0,0},
        {165,0,1,0,0},
        {166,0,1,0,0},
        {167,2,2,0,0},
        {168,0,1,0,0},
        {169,0,1,0,0},
        {170,0,1,0,0},
        {171,0,1,0,0},
        {172,0,1,0,0},
        {173,11,-1,0,0},
        {176,2,15,0,0},
        {177,0,2,0,0},
        {178,2,15,0,0},
        {179,2,15,0,0},
        {180,0,6,0,0},
        {181,2,15,0,0},
        {182,2,15,0,0},
        {183,0,8,0,0},
        {184,0,8,0,0},
        {185,2,15,0,0},
        {186,2,15,0,0},
        {188,0,1,0,0},
        {189,2,15,0,0},
        {190,0,10,0,0},
        {191,2,15,0,0},
        {192,0,0,0,0},
        {193,0,9,0,0},
        {194,0,9,0,0},
        {195,2,15,0,0},
        {196,2,15,0,0},
        {197,0,7,0,0},
        {198,0,7,0,0},
        {199,2,15,0,0},
        {200,2,15,0,0},
        {201,0,2,0,0},
        {202,2,15,0,0},
        {203,0,4,0,0},
        {204,2,15,0,0},
        {205,0,10,0,0},
        {206,2,15,0,0},
        {208,2,15,0,0},
        {209,0,11,0,0},
        {210,2,15,0,0},
        {212,2,15,0,0},
        {213,14,-1,0,0},
        {214,0,16,0,0},
        {215,0,16,0,0},
        {216,2,15,0,0},
        {217,2,15,0,0},
        {218,0,5,0,0},
        {219,0,0,0,0},
        {220,2,15,0,0},
        {221,2,15,0,0},
        {222,0,8,0,0},
        {223,2,15,0,0},
        {224,2,15,0,0},
        {225,2,15,0,0},
        {226,2,15,0,0},
        {227,2,15,0,0},
        {228,0,16,0,0},
        {229,2,15,0,0},
        {230,2,15,0,0},
        {231,0,16,0,0},
        {232,2,15,0,0},
        {233,2,15,0,0},
        {234,2,10,0,0},
        {235,2,10,0,0},
        {236,0,16,0,0},
        {237,0,16,0,0},
        {238,0,16,0,0},
        {239,2,15,0,0},
        {240,0,4,0,0},
        {241,2,15,0,0},
        {242,2,15,0,0},
        {243,2,15,0,0},
        {244,0,7,0,0},
        {245,0,9,0,0},
        {246,2,15,0,0},
        {247,2,15,0,0},
        {248,0,0,0,0},
        {249,2,15,0,0},
        {250,0,3,0,0},
        {251,2,15,0,0},
        {252,2,15,0,0},
        {253,2,15,0,0},
        {254,0,0,0,0},
        {255,3,0,0,0},
        {256,0,5,0,0},
        {257,2,10,0,0},
        {258,2,10,0,0},
        {259,0,5,0,0},
        {260,2,6,0,0},
        {261,0,16,0,0},
        {262,0,16,0,0},
        {263,2,1,0,0},
        {264,0,16,0,0},
        {265,0,16,0,0},
        {266,0,16,0,0},
        {267,2,7,0,0},
        {268,0,16,0,0},
        {269,2,3,0,0},
        {270,0,11,0,0},
        {271,0,2,0,0},
        {272,2,16,0,0},
        {273,2,16,0,0},
        {274,0,4,0,0},
        {275,2,16,0,0},
        {276,0,11,0,0},
        {277,2,9,0,0},
        {278,2,9,0,0},
        {279,0,11,0,0},
        {280,2,10,0,0},
        {281,0,6,0,0},
        {282,2,4,0,0},
        {283,0,11,0,0},
        {284,2,9,0,0},
        {285,2,8,0,0},
        {286,0,11,0,0},
        {287,2,7,0,0},
        {288,2,7,0,0},
        {289,2,7,0,0},
        {290,0,16,0,0},
        {291,0,16,0,0},
        {292,2,1,0,0},
        {293,0,5,0,0},
        {294,2,16,0,0},
        {295,2,16,0,0},
        {296,0,10,0,0},
        {297,2,16,0,0},
        {298,2,16,0,0},
        {299,0,1,0,0},
        {300,2,16,0,0},
        {301,0,4,0,0},
        {302,2,8,0,0},
        {303,0,1,0,0},
        {305,15,-1,0,0},
        {305,2,11,0,0},
        {306,2,7,0,0},
        {307,0,6,0,0},
        {308,2,10,0,0},
        {309,0,3,0,0},
        {310,2,16,0,0},
        {311,2,16,0,0},
        {312,2,16,0,0},
        {313,2,16,0,0},
        {314,2,16,0,0},
        {315,11,16,0,0},
    };
}
