/*
 * Counts down effectDuration from each enable and, when it runs out, stops the attached particle
 * system together with its children and disables any CFX_Demo_Translate on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour {
    public float effectDuration = 2.5f;
    float d;

    void OnEnable(){
        d = effectDuration;
    }

	void Update () {
	    // Once the countdown has reached zero or below it stays there, so the stop happens only
	    // once per enable.
	    if(d>0)
        {
            d -= Time.deltaTime;
            if(d<=0)
            {
                GetComponent<ParticleSystem>().Stop(true);

                CFX_Demo_Translate tr = gameObject.GetComponent<CFX_Demo_Translate>();
                if(tr!=null)
                {
                    tr.enabled = false;
                }
            }
        }
	}
}
