/*
 * Slides the map transform mapsOBJ sideways with touch drags while mapMoveOn is set, then keeps it
 * gliding after release. Each Moved touch shifts world x by its pixel delta times mapMoveSpeed and
 * stores that delta in accelTemp. An ending touch turns the stored delta into accel, which Update
 * adds to x every frame while decaying it toward zero. No position limits are applied here, and
 * vertical touch movement only affects the touchOn check.
 */
using UnityEngine;
using System.Collections;

public class mapDragControl3 : MonoBehaviour {
	
	
	
	public Vector3 startPosition;
	public Vector3 movePosition;
	public Vector3 endPosition;
	
	public Transform mapsOBJ;
	
	public bool mapMoveOn;
	public Vector2 mapMoveLimitX=new Vector2(-1.3f,0.9f);
	public Vector2 mapMoveLimitY=new Vector2(0,0.98f);
	public float mapMoveSpeed = 0.005f;

	public float accelTemp;
	public float accel;
	/// <summary>
	/// accel shrinks by this much per second; at 1 and 60 frames per second, a glide of 1.2 loses
	/// about 0.017 each frame and stops after about 66 frames.
	/// </summary>
	public float accelBreakSpeed=1;
	
	private mainMenuControl mainMenuControlS;
	
	void  Awake (){
		mainMenuControlS=(mainMenuControl)GameObject.Find("mainGUI").GetComponent(typeof(mainMenuControl));
	}
	
	void  Start (){
		
		if(Screen.width<1900)
			mapMoveSpeed*=1.5f;
	}
	
	void  Update (){	

		if(mapMoveOn){
			for (var  i = 0; i < Input.touchCount; i++) {
				
				if (Input.GetTouch(i).phase == TouchPhase.Began) {
					

					
					startPosition = Input.GetTouch(i).position;
					
					
				}
				
				
				else if (Input.GetTouch(i).phase == TouchPhase.Moved) {
					

					
					movePosition=Input.GetTouch(i).deltaPosition;
					
					Vector3 position =mapsOBJ.position;
					position.x =mapsOBJ.position.x + movePosition.x* mapMoveSpeed;
					mapsOBJ.position=position;

					

						if(Mathf.Abs(movePosition.x)>1 || Mathf.Abs(movePosition.y)>1){
						
						
						mainMenuControlS.touchOn=false;
						
					}
					
					accelTemp=Input.GetTouch(i).deltaPosition.x;
					
					
					
				}
				
								
									
				else if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
					
					
					print("accelTemp : "+accelTemp);
					// A 60 pixel flick gives 1.2; the clamp caps each release at ±2, and it adds
					// to any speed still left. The delta is used once, so a later tap adds none.
					accel+=Mathf.Clamp((accelTemp)*0.02f, -2, 2);
					accelTemp=0;

					print("deltaPosition : "+accel);

					StartCoroutine(delayOn());
					

					
				}
				
				
				
			}
		}
		
		
		// Speeds within ±0.1 are left as they are, so the glide stops there rather than at exactly
		// zero.
		if(accel<-0.1f){
			
			print("1");
			
			accel+=Time.deltaTime*accelBreakSpeed;
			Vector3 position =mapsOBJ.position;
			position.x =mapsOBJ.position.x + accel;
			mapsOBJ.position=position;	
			
			
		}else if(accel>0.1f){
			
			print("2");
			
			accel-=Time.deltaTime*accelBreakSpeed;
			Vector3 position =mapsOBJ.position;
			position.x =mapsOBJ.position.x + accel;
			mapsOBJ.position=position;	
			
		}

		
		
	}
	
	public IEnumerator  delayOn (){
		
		
		yield return new WaitForSeconds(0.1f);
		mainMenuControlS.touchOn=true;
		
	}

	
}
