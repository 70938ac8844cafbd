/*
 * Shows a treasure box that opens to spawn an item icon, report the item to BattleView and, for
 * item 10000, grant gold. InstanceTrejyrBox must run first: it stores dropFlg and the closed
 * material, then either plays a fall tween and opens 1.5 seconds later or opens at once.
 */
using UnityEngine;

public class TorejyarBox : MonoBehaviour
{
	public int dropRearity;
	public int itemID;
	public BattleView battleView;
	public GameObject getItemIcon;
	public bool notDestroyFlg;
	private GameObject itemObj;
	public Material[] torejyarMaterial;
	public GameObject goldEff;
	private bool dropFlg;
    
	public void InstanceTrejyrBox (bool _dropFlg,bool _newFlg)
	{
		dropFlg = _dropFlg;
		// Closed material uses index dropRearity and the open one dropRearity + 2, so rarity 1
		// shows material 1, then 3.
		gameObject.GetComponent<MeshRenderer> ().material = torejyarMaterial [dropRearity];
		if (dropFlg) {
            // The tween end is set to the current position, then the box starts one unit above it
            // and falls to a height of 0.4.
            gameObject.GetComponent<TweenPosition>().SetEndToCurrentValue();
            gameObject.GetComponent<TweenPosition>().from = new Vector3(gameObject.GetComponent<TweenPosition>().to.x, gameObject.GetComponent<TweenPosition>().to.y + 1.0f, gameObject.GetComponent<TweenPosition>().to.z);
            gameObject.GetComponent<TweenPosition>().to = new Vector3(gameObject.GetComponent<TweenPosition>().to.x, 0.4f, gameObject.GetComponent<TweenPosition>().to.z);
            gameObject.GetComponent<TweenPosition>().PlayForward();
			// Invoke finds the method by name, so renaming OpenTorejar breaks the delayed open.
			Invoke ("OpenTorejar", 1.5f);
		} else {
			OpenTorejar ();
		}
	}
    
	private void OpenTorejar ()
	{
        gameObject.GetComponent<MeshRenderer>().material = torejyarMaterial [dropRearity + 2];
		itemObj = Instantiate (getItemIcon, transform.position, getItemIcon.transform.rotation);
		itemObj.GetComponent<DropItemMove> ().itemID = itemID;
		itemObj.GetComponent<DropItemMove> ().dropFlg = dropFlg;
		itemObj.GetComponent<DropItemMove> ().notDestroyFlg = notDestroyFlg;
		if(battleView==null){
			// Looked up by the GameController tag only when no BattleView was assigned.
			battleView=GameObject.FindWithTag("GameController").GetComponent<BattleView>();
		}
		
		battleView.ShowGetItem (itemID);
			
		if(itemID==10000){
			GameObject goldeff=Instantiate(goldEff,transform.position,goldEff.transform.rotation);
			goldeff.GetComponent<ParticleSystem>().maxParticles=10;
			// Gold grows with the mission: MissionID 3 adds 200 + 30 = 230.
			GlobalParam.getGold+=200+GlobalParam.MissionID*10;
		}
		if(!notDestroyFlg){
				if(dropFlg){
					Destroy (gameObject, 2f);
				}else{
					Destroy (gameObject, 2.5f);
				}
			
		}

	}
    
	private void DellItemObj ()
	{
		Destroy (itemObj);
	}

	private void DestroyBox(){
		Destroy(itemObj);
		Destroy(gameObject);
	}
}
