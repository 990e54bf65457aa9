/*
 * Slides an object along local x (moveDirections true) or y after a delay. It stops once the
 * chosen axis reaches movePosition. goStartPosition puts that axis back to the value recorded in
 * Start.
 */
using UnityEngine;
using System.Collections;

using System;

[Serializable]
public class transPosition : MonoBehaviour {
	
	public bool moveDirections=true;
	public float movePosition=1;
	public float speeds=5;

	public float delaySec=0.2f;

	public bool logicOn;

	public float startPosition;

	public IEnumerator Start () {


		if(moveDirections){
			startPosition=transform.localPosition.x;
		}else{
			startPosition=transform.localPosition.y;
		}

		logicOn=false;

		// Start runs as a coroutine, so Update does nothing for the first delaySec seconds.
		yield return new WaitForSeconds(delaySec);

		logicOn=true;
	}
	
	void Update () {
		if(logicOn){	
		
			if(moveDirections){
				// Movement stops only after passing the target, so the object can overshoot by up
				// to one frame's step.
				if(transform.localPosition.x<movePosition){
					Vector3 pos=transform.localPosition;
					pos.x=transform.localPosition.x+Time.deltaTime*speeds;
					transform.localPosition=pos;
				}
			}else{
				if(transform.localPosition.y<movePosition){
					Vector3 pos=transform.localPosition;
					pos.y=transform.localPosition.y+Time.deltaTime*speeds;
					transform.localPosition=pos;
				}
			}

		}
	}


	public void goStartPosition(){
		if(moveDirections){
			Vector3 pos=transform.localPosition;
			pos.x=startPosition;
			transform.localPosition=pos;
		}else{
			Vector3 pos=transform.localPosition;
			pos.y=startPosition;
			transform.localPosition=pos;
		}
	}

}
