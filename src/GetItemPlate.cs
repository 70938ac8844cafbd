/*
 * Shows a timed NGUI notification plate for a won item, for gold or for free text, then plays an
 * out animation and deactivates the plate. Each show cancels any pending PlateOut and HidePlate
 * calls, restarts the in animation and schedules PlateOut after InTime. PlateOut plays the out
 * animation and schedules HidePlate after hideTime, so a plate shown again while still visible
 * stays up for a fresh 2 seconds.
 */
using UnityEngine;

public class GetItemPlate : MonoBehaviour
{

    public UILabel text;
    public UISprite itemIcon;
    public UIAtlas atlas;
    public GameObject newLavel;

    public SoundController soundControoler;

    private float InTime = 2f;
    private float hideTime = 0.5f;

    /// <summary>
    /// NGUI color tags indexed by the item's column 1 value (rarity 0 to 5; 4 and up are rare).
    /// </summary>
    private static string[] textColorStr = new string[] { "[ffffff]", "[FFF924]", "[24C8FF]", "[C824FF]", "[FF9624]", "[FF2424]" };

    public void GetItemShow(int itemID)
    {


        // Without these cancels, a timer left over from an earlier show could hide the new plate
        // early; the strings must match the method names exactly.
        CancelInvoke("PlateOut");
        CancelInvoke("HidePlate");

        if (itemID == 10000)
        {
            itemIcon.spriteName = "Money";

            if (GlobalParam.langage == 0)
            {
                text.text = "[ffcc00]" + GetDoropItem.GetGold() + "G[-]をGET！";
            }
            else
            {
                text.text = "You obtained [ffcc00]" + GetDoropItem.GetGold() + "G[-]!";
            }

        }
        else
        {
            if (GlobalParam.langage == 0)
            {
                // Column 1 of ItemDatas is the rarity index that picks the colour tag, and [-]
                // closes that colour.
                text.text = textColorStr[ItemData.ItemDatas[itemID, 1]] + ItemData.ItemNameJp[itemID] + "[-]をGET！";
            }
            else
            {
                text.text = "You obtained an " + textColorStr[ItemData.ItemDatas[itemID, 1]] + ItemData.ItemNameEn[itemID] + "[-]!";
            }

            // The icon sprite name is built from column 0 of the item's row.
            itemIcon.spriteName = "item_" + ItemData.ItemDatas[itemID, 0];

            if (GlobalParam.torejyarNewFlg)
            {
                newLavel.SetActive(true);
            }
            else
            {
                newLavel.SetActive(false);
            }

            //レアの場合
            if (ItemData.ItemDatas[itemID, 1] >= 4)
            {
                // Rarity 4 and above plays the label's scale tween. Lower rarity disables and
                // rewinds the tween and forces a scale of 1, so a tween left partway through does
                // not leave the text enlarged.
                text.gameObject.GetComponent<TweenScale>().enabled = true;
                text.gameObject.GetComponent<TweenScale>().PlayForward();
                Invoke("playSE1", 0.1f);
            }
            else
            {
                text.gameObject.GetComponent<TweenScale>().enabled = false;
                text.gameObject.GetComponent<TweenScale>().ResetToBeginning();
                text.gameObject.transform.localScale = new Vector3(1, 1, 1);
                Invoke("playSE0", 0.1f);
            }

        }

        // Stopping before Play makes the in animation restart from its beginning even when the
        // plate is already mid-animation.
        gameObject.GetComponent<Animation>().Stop();
        gameObject.GetComponent<Animation>().Play("ItemPlateInAnimation");
        Invoke("PlateOut", InTime);
    }

    private void PlateOut()
    {
        gameObject.GetComponent<Animation>().Play("ItemPlateOutAnimation");
        Invoke("HidePlate", hideTime);
    }

    private void playSE0()
    { 
    }

    private void playSE1()
    { 
    }

    private void HidePlate()
    {
        gameObject.SetActive(false);
    }

    public void ShowText(string _text)
    {
        CancelInvoke("PlateOut");
        CancelInvoke("HidePlate");

        // Only the label changes here; the icon and the new badge keep whatever the last item show
        // set.
        text.text = _text;

        gameObject.GetComponent<Animation>().Stop();
        gameObject.GetComponent<Animation>().Play("ItemPlateInAnimation");
        Invoke("PlateOut", InTime);
    }


}
