/*
 * Animates a dropped item: on start it tweens the object 10 units up from its current position
 * and, unless itemID is 10000, sets its sprite, glow tint and glow scale from the ItemData row for
 * that id. It then schedules its own destruction unless notDestroyFlg is set. ReversMove replays
 * the tween backward, starting 10 units lower and slightly slower.
 */
using UnityEngine;

public class DropItemMove : MonoBehaviour
{

    public int itemID;   // アイテムのid
    public bool dropFlg; // ドロップしたフィールドのフラグ

    public UISprite glow;    // アイテム背景画像
    public Color[] reartyColor;  // アイテムのグロー色

    public bool notDestroyFlg;   // この処理が破壊されないフラグ

	void Start()
    {

        Debug.Log(itemID);

        // アイテムを上に移動
        this.gameObject.GetComponent<TweenPosition>().SetStartToCurrentValue();
        // Both ends are set to the current position first, so the tween moves only the 10-unit
        // offset added to the end.
        this.gameObject.GetComponent<TweenPosition>().SetEndToCurrentValue();
        this.gameObject.GetComponent<TweenPosition>().to = new Vector3(
            this.gameObject.GetComponent<TweenPosition>().to.x,
            this.gameObject.GetComponent<TweenPosition>().to.y + 10.0f,
            this.gameObject.GetComponent<TweenPosition>().to.z);
        this.gameObject.GetComponent<TweenPosition>().PlayForward();

        // デフォルトのアイテムの場合以外の時
        if (itemID != 10000)
        {
         
            // 画像の切り替えにつかうスプリット名を取得して、画像を切り替え
            GetComponent<UISprite>().spriteName = "items_" + ItemData.ItemDatas[itemID,0].ToString();

            // アイテム背景の大きさをアイテムの大きさで切り替え
            float newSize = glow.transform.localScale.x + 0.25f * (ItemData.ItemDatas[itemID, 4] - 1);
            // Column 1 of the item's row indexes reartyColor, so it must be below the array's
            // length.
            glow.color = reartyColor[ItemData.ItemDatas[itemID, 1]];
            // The glow grows 0.25 per unit of column 4 above 1; a value of 3 on a base x scale of
            // 1 gives 1.5.
            glow.transform.localScale = new Vector3(newSize, newSize, newSize);
            // One depth below the item sprite, so the glow draws behind it.
            glow.depth = this.gameObject.GetComponent<UISprite>().depth-1;    
        }

        // もし、破壊しないフラグが立っていなかったら

        if (!notDestroyFlg)
        {

            // ドロップしたフィールドという情報がある場合
            if (dropFlg)
            {
                // Objects with dropFlg set are removed after 1.5 seconds; others last 2.5 seconds.
                Destroy(this.gameObject, 1.5f);
            }

            else
            {
                Destroy(this.gameObject, 2.5f);
            }

        }


	}

    // 要素を反対方向に動かす処理（アニメーション開始時に要素を上に移動させるため、この処理）
    public void ReversMove()
    {

        // 移動の処理をセットする
        this.gameObject.GetComponent<TweenPosition>().SetEndToCurrentValue();

        // 秒を少し長く
        this.gameObject.GetComponent<TweenPosition>().duration += 0.06f;

        // 下にさらに移動する
        this.gameObject.GetComponent<TweenPosition>().from = new Vector3(
            this.gameObject.GetComponent<TweenPosition>().from.x,
            this.gameObject.GetComponent<TweenPosition>().from.y - 10.0f,
            this.gameObject.GetComponent<TweenPosition>().from.z);

        // 上に移動する
        this.gameObject.GetComponent<TweenPosition>().PlayReverse();
    }

}
