/*
 * Places a cloud randomly within the X and Y ranges, then moves it by speed each frame, respawning
 * it at a negated X past a limit.
 */
using UnityEngine;

public class CloudMove : MonoBehaviour {

	public float StartPosX;
	public float endPosX;

	public float StartPosY;
	public float endPosY;

	public Vector3 speed;

	// Use this for initialization
	void Start () {

		float posX = Random.Range(StartPosX, endPosX);
		float posY = Random.Range (StartPosY, endPosY);
		gameObject.transform.position = new Vector3 (posX, posY, gameObject.transform.position.z);

	}
	
	// Update is called once per frame
	void Update () {

			// True when x exceeds -endPosX; the new x then lands between -StartPosX-2.5 and
			// -StartPosX.
			if(endPosX > gameObject.transform.position.x * -1.0f){

				float posX = StartPosX + Random.Range(0.0f, 2.5f);
				float posY = Random.Range (StartPosY, endPosY);
				gameObject.transform.position = new Vector3 (posX * -1.0f, posY,  gameObject.transform.position.z);
			}
		gameObject.transform.Translate(speed);	
	}
}
