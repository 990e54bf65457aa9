/*
 * Fades a material's alpha between 0 and distances, with speeds scaling time; no clamp is applied
 * to the result.
 */
using UnityEngine;

using System;

[Serializable]
public class transPingPong2 : MonoBehaviour {
	
	public Material GUIT;
	public float times;
	public float speeds=1;
	public float distances=1;

	public float delaySec;

	public bool on=true;

	public float minTrans;
	public float maxTrans=1;

	void Start () {
		on=false;
		on=true;
	}
	
	void Update () {
		
		if(on){
			times+=Time.deltaTime;

			// With speeds 2 and distances 1, at t=0.75 this is PingPong(1.5,1)=0.5.
			var alpha=Mathf.PingPong(times*speeds,distances);
		    
		    var color=GUIT.color;
			color.a=alpha;
			GUIT.color=color;

		}

	}
}
