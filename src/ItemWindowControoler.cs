using UnityEngine;

/// <summary>
/// The item list of the unit detail window: lists the stocked items of one category for a slot;
/// picking one asks UnitDetealWindow to equip it, the remove button empties the slot.
/// </summary>
public class ItemWindowControoler : MonoBehaviour {

	public GameObject backSeet;
	public UnitDetealWindow unitDetealWindow;
	public GameObject grid;
	public GameObject itemButtonPrefab;
	public GameObject outButton;
	public UILabel titleText;

	int itemPos;
	int unitID;

	public void CallItemWindow(int itemCategory, bool quiteFlg, int _itemPos, int _unitID){
		itemPos = _itemPos;
		unitID = _unitID;
		backSeet.SetActive (true);
		outButton.SetActive (quiteFlg);
		if (GlobalParam.langage == 0) {
			titleText.text = categoryJp [itemCategory];
		} else {
			titleText.text = categoryEn [itemCategory];
		}

		foreach (Transform child in grid.transform) {
			Destroy (child.gameObject);
		}
		for (int i = 0; i < ItemData.ItemDatas.GetLength (0); i++) {
			int num = GetState.GetItemData (i);
			if (ItemData.ItemDatas [i, 2] == itemCategory && num > 0) {
				GameObject obj = Instantiate (itemButtonPrefab);
				obj.name = "ItemButton" + i;
				obj.transform.parent = grid.transform;
				obj.transform.localScale = new Vector3 (1, 1, 1);
				obj.GetComponentInChildren<UISprite> ().spriteName = "item_" + ItemData.ItemDatas [i, 0];
				UILabel[] labels = obj.GetComponentsInChildren<UILabel> ();
				if (GlobalParam.langage == 0) {
					labels [0].text = ItemData.ItemNameJp [i];
				} else {
					labels [0].text = ItemData.ItemNameEn [i];
				}
				labels [1].text = "x" + num;
			}
		}
		grid.GetComponent<UIGrid> ().enabled = true;
	}

	// The list entry for itemID was pressed.
	public void ChoiceItem(int itemID){
		unitDetealWindow.OpenChangeItemWindow (itemID, itemPos);
	}

	public void OutItem(){
		unitDetealWindow.OutQuiteItem (itemPos, unitID);
	}

	public void CloseWindow(){
		gameObject.SetActive (false);
		unitDetealWindow.gameObject.SetActive (true);
		unitDetealWindow.InstanceDetealPlate (unitID, unitDetealWindow.ShowType);
	}

	// Item categories (ItemDatas column 2), as UnitDetealWindow's message 10 names them.
	static string[] categoryJp = new string[]{ "武器", "防具", "アクセサリ" };
	static string[] categoryEn = new string[]{ "Weapons", "Protective gear", "Accessories" };
}
