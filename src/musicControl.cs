/*
 * Picks and plays a start clip on this object's AudioSource; rushMusic switches the clip and
 * musicOff stops playback.
 */
using UnityEngine;

public class musicControl : MonoBehaviour {

	public AudioClip[] music=new AudioClip[1];

	
	void  Start (){
		
		if(dontDestroyControl.bossOn){
			
			audio.clip=music[1];

			

		}else if(Random.Range(0, 100)>50){
			audio.clip=music[0];

		}else{
			audio.clip=music[3];

		}
		
		
		audio.Play();

	}

	
	public void  rushMusic (){
		
		
		audio.clip=music[2];
		audio.Play();
		
		
	}
	
	public void  musicOff (){
		
		audio.Stop();
		
		
	}
	
}
