/*
 * Fades a material's alpha back and forth. PingPong runs from 0 up to speeds and back, shifted by
 * delaySec, and the result is clamped to minTrans..maxTrans.
 */
using UnityEngine;

using System;

[Serializable]
public class transPingPong : MonoBehaviour {
	
	public Material GUIT;
	public float times;

	public float speeds=1;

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

			// With speeds 1, a value of 1.5 folds back to 0.5.
			var alpha=Mathf.Clamp(Mathf.PingPong(times+delaySec, speeds),minTrans,maxTrans);				
				
			var color=GUIT.color;
			color.a=alpha;
			GUIT.color=color;

		}

	}
}
