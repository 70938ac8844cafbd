/*
 * Shows an item's sprite and count, or a help sprite for an unowned item. Tapping it opens the
 * item detail window through whichever controller is set.
 */
using UnityEngine;

public class ItemIcon : MonoBehaviour {
	private int itemID;
	public UISprite itemIconSprite;
	public UILabel getNumLavel;
	public ResultController resultControoler;
	public ItemColectionWindowControoler itemColectionControoler;

	public void ShowItemIcon(int _itemID, int getNum){
		itemID = _itemID;
		// The sprite name is item_ plus column 0 of the item's row in ItemData.
		itemIconSprite.spriteName = "item_" + ItemData.ItemDatas[itemID, 0];
		getNumLavel.text = "x" + getNum;
	}

	public void ShowItemIconHome(int _itemID){
		itemID = _itemID;
		itemIconSprite.spriteName = "item_" + ItemData.ItemDatas[itemID, 0];
	}

	public void ShowNoGetItem(){
		itemID = -1;
		itemIconSprite.spriteName = "help";
	}

	public void ShowItemPlate(){
		// itemID -1 marks the help icon, which opens nothing. The result controller takes
		// precedence over the collection window.
		if (!GlobalParam.WindowOpenFlg && itemID != -1) {
						if (resultControoler != null) {
								resultControoler.showItemDetealWindow (itemID);
						} else if (itemColectionControoler != null) {
								itemColectionControoler.ItemDetealWindowOpen (itemID);
						}
				}
	}
}
