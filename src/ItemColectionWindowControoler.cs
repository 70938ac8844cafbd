using UnityEngine;

/// <summary>
/// Home's item collection window: when it opens it fills its grid with one ItemIcon an item (ItemData.ItemDatas
/// rows, named ItemIcon+ID), the item's icon for items in stock and the unknown icon for the rest; tapping an icon
/// opens the item detail window.
/// </summary>
public class ItemColectionWindowControoler : MonoBehaviour {
	public GameObject itemGrid;
	public GameObject itemIcon;
	public GameObject itemDetealWindow;
	private ItemIcon[] icons;

	void OnEnable(){
		int count=ItemData.ItemDatas.GetLength(0);
		if(icons==null){
			icons=new ItemIcon[count];
			for(int i=0;i<count;i++){
				GameObject obj=Instantiate(itemIcon);
				obj.name="ItemIcon"+i;
				obj.transform.parent=itemGrid.transform;
				obj.transform.localScale=new Vector3(1,1,1);
				icons[i]=obj.GetComponent<ItemIcon>();
				icons[i].itemColectionControoler=this;
			}
			itemGrid.GetComponent<UIGrid>().enabled=true;
		}
		for(int i=0;i<count;i++){
			if(GetState.GetItemData(i)>0){
				icons[i].ShowItemIconHome(i);
			}else{
				icons[i].ShowNoGetItem();
			}
		}
	}

	public void ItemDetealWindowOpen(int itemID){
		if(!GlobalParam.WindowOpenFlg){
			itemDetealWindow.SetActive(true);
			itemDetealWindow.GetComponent<ItemPlate>().InstancePlate(itemID,false,6,-1,-1);
			GlobalParam.WindowOpenFlg=true;
		}
	}

	public void CloseItemDetealWindow(){
		itemDetealWindow.SetActive(false);
		GlobalParam.WindowOpenFlg=false;
	}
}
