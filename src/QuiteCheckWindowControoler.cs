using UnityEngine;

/// <summary>
/// The equip check window: the item picked beside the one now in that slot.
/// </summary>
public class QuiteCheckWindowControoler : MonoBehaviour {

	// 0: the item in the slot now, 1: the item picked.
	public UILabel[] itemNameText;
	public UISprite[] itemIconSprite;

	public void WindowOpen(int unitID, int itemID, int itemPos){
		int[] quiteItem = GetState.GetUnitQuietItem (unitID);
		ShowItem (0, quiteItem [itemPos]);
		ShowItem (1, itemID);
	}

	void ShowItem(int index, int itemID){
		if (itemID == -1) {
			itemIconSprite [index].spriteName = string.Empty;
			if (GlobalParam.langage == 0) {
				itemNameText [index].text = "なし";
			} else {
				itemNameText [index].text = "None";
			}
			return;
		}
		itemIconSprite [index].spriteName = "item_" + ItemData.ItemDatas [itemID, 0];
		if (GlobalParam.langage == 0) {
			itemNameText [index].text = "[" + ItemData.QuiteMarkTestJP [ItemData.ItemDatas [itemID, 3]] + "]" + ItemData.ItemNameJp [itemID];
		} else {
			itemNameText [index].text = "[" + ItemData.QuiteMarkTestEn [ItemData.ItemDatas [itemID, 3]] + "]" + ItemData.ItemNameEn [itemID];
		}
	}
}
