using UnityEngine;

/// <summary>
/// The item detail window: shows an item's name, icon and category (ItemData.QuiteMarkTestJP/En by column 3).
/// </summary>
public class ItemPlate : MonoBehaviour {
	public UILabel nameLabel;
	public UISprite itemIconSprite;
	public UILabel categoryLabel;

	// Only the item is shown here; the result and collection windows pass (false, 6, -1, -1) for the rest.
	public void InstancePlate(int itemID, bool equipFlg, int windowType, int unitID, int slot){
		itemIconSprite.spriteName="item_"+ItemData.ItemDatas[itemID,0];
		if(GlobalParam.langage==0){
			nameLabel.text=ItemData.ItemNameJp[itemID];
			categoryLabel.text=ItemData.QuiteMarkTestJP[ItemData.ItemDatas[itemID,3]];
		}else{
			nameLabel.text=ItemData.ItemNameEn[itemID];
			categoryLabel.text=ItemData.QuiteMarkTestEn[ItemData.ItemDatas[itemID,3]];
		}
	}
}
