/*
 * Moves this object along its local diagonal, bouncing x and y together between 0 and distances
 * while on is true.
 */
using UnityEngine;

public class movePingPong : MonoBehaviour {

	public float times;


	public float speeds=1;
	public float distances=1;
	public float delaySec;

	
	public bool on=true;
	
	void  Update (){

		if(on){
			
			times+=Time.deltaTime*speeds;

			// With distances 1, a times plus delaySec of 1.5 gives 0.5 on the way back.
			float x=Mathf.PingPong(times+delaySec, distances);
			
			Vector3 position =transform.localPosition;
			position.x = x;
			transform.localPosition=position;
			
			
			float y= Mathf.PingPong(times+delaySec, distances);
			Vector3 position2 =transform.localPosition;
			position2.y = y;
			
			
			transform.localPosition=position2;

		}
		

	}


}
