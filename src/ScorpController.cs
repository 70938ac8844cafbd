/*
 * Scrolls a camera by one-finger drag and clamps it to bounds chosen in Start. In the Home scene
 * the drag moves both axes and pauses while GlobalParam.mapWindowFlg is set. In other scenes only
 * x moves, in the opposite direction, and scrolling stops once the battle is won or lost.
 * targetPos holds one frame's offset and is zeroed after use, so the camera moves only on frames
 * with a moved touch.
 */
using UnityEngine;

public class ScorpController : MonoBehaviour {
	//スクロールのスピード
	public float moveSpeedNormal;
	private float moveSpeed;

	public GameObject camera;

	private Vector3 targetPos;

	private float maxX;
	private float minX;
	private float maxY;
	private float minY;

	/// <summary>
	/// Home bounds, in the order maxX, minX, maxY, minY.
	/// </summary>
	public float[] homeMapPos;

	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName == "Home") {
			maxX = homeMapPos[0];
			minX = homeMapPos[1];
			maxY = homeMapPos[2];
			minY = homeMapPos[3];
		} else {
			// Outside Home, the right limit depends on column 7 of the mission's data. There are
			// no y bounds there because only x moves.
			switch(MissionData.MissionDatas[GlobalParam.MissionID, 7]){
			case 3:
				maxX = -3.8f;
				break;
			case 4:
				maxX = 1.4f;
				break;
			default:
				maxX = -8.8f;
				break;
			}
			minX = -10f;
		}
		moveSpeed = moveSpeedNormal;
	}

	void Update () {
		if (Application.loadedLevelName == "Home") {
						if(!GlobalParam.mapWindowFlg){
								if (0 < Input.touchCount) {
										if (Input.GetTouch (0).phase == TouchPhase.Moved) {
												// Example: a 20-pixel drag with moveSpeedNormal 0.5
												// moves the camera 20 × 0.1 × 0.5 = 1.0 unit.
												targetPos.x = Input.GetTouch (0).deltaPosition.x * 0.1f * moveSpeedNormal;
												targetPos.y = Input.GetTouch (0).deltaPosition.y * 0.1f * moveSpeedNormal;
										}
								}

								camera.transform.position = new Vector3 (camera.transform.position.x + targetPos.x,
										camera.transform.position.y + targetPos.y, camera.transform.position.z);

								if (camera.transform.position.x > maxX) {
										camera.transform.position = new Vector3 (maxX, camera.transform.position.y, camera.transform.position.z);
								}else if (camera.transform.position.x < minX) {
										camera.transform.position = new Vector3 (minX, camera.transform.position.y, camera.transform.position.z);
								}
				
								if (camera.transform.position.y > maxY) {
										camera.transform.position = new Vector3 (camera.transform.position.x, maxY, camera.transform.position.z);
								}else if (camera.transform.position.y < minY) {
										camera.transform.position = new Vector3 (camera.transform.position.x, minY, camera.transform.position.z);
								}
				
								targetPos.x = 0f;
								targetPos.y = 0f;
						}
		} else {
			if(GlobalParam.nowStep != GlobalParam.STEP.BATTLELOSE && GlobalParam.nowStep != GlobalParam.STEP.BATTLEWIN){
				if (0 < Input.touchCount) {
					if (Input.GetTouch (0).phase == TouchPhase.Moved) {
						targetPos.x = Input.GetTouch (0).deltaPosition.x * -0.1f * moveSpeedNormal;
					}
				}

				camera.transform.position = new Vector3 (camera.transform.position.x + targetPos.x,
				                                         camera.transform.position.y, camera.transform.position.z);

				// With the default maxX of -8.8, x -9.5 plus a step of 1.0 gives -8.5, which is
				// clamped back to -8.8.
				if (camera.transform.position.x > maxX) {
					camera.transform.position = new Vector3 (maxX, camera.transform.position.y, camera.transform.position.z);
				}else if (camera.transform.position.x < minX) {
					camera.transform.position = new Vector3 (minX, camera.transform.position.y, camera.transform.position.z);
				}

				targetPos.x = 0f;
			}
		}
	}
}
