/*
 * Drags the map transform mapsOBJ by keys on desktop devices or, while mapMoveOn is set, by touch
 * deltas elsewhere. Before and after each move it pulls the map's local position back into the
 * mapMoveLimitX and mapMoveLimitY box. Touch drags over one pixel clear touchOn on the mainGUI
 * object's mainMenuControl, and every ending touch starts delayOn to set it again. animPlay is not
 * called from this class.
 */
using UnityEngine;
using System.Collections;

public class mapDragControl2 : MonoBehaviour {



	public Vector3 startPosition;
	public Vector3 movePosition;
	public Vector3 endPosition;

	public Transform mapsOBJ;

	public bool mapMoveOn;
	public Vector2 mapMoveLimitX=new Vector2(-1.3f,0.9f);
	/// <summary>
	/// Local y may range from 0 to 0.98 by default; any value outside is set to the nearer end.
	/// </summary>
	public Vector2 mapMoveLimitY=new Vector2(0,0.98f);
	public float mapMoveSpeed = 0.005f;

	private mainMenuControl mainMenuControlS;
	
	void  Awake (){
		// Runs in Awake so the reference exists before any Update can set touchOn.
		mainMenuControlS=(mainMenuControl)GameObject.Find("mainGUI").GetComponent(typeof(mainMenuControl));
	}
	
	void  Start (){
		
		if(Screen.width<1900)
			mapMoveSpeed*=1.5f;
	}
	
	void  Update (){	
		
		// Clamps before reading input, so a position changed by anything else since the last frame
		// is pulled back into the box.
		if(mapsOBJ.localPosition.x<mapMoveLimitX.x){
			
			Vector3 position =mapsOBJ.localPosition;
			position.x=mapMoveLimitX.x;
			mapsOBJ.localPosition=position;
		}else if(mapsOBJ.localPosition.x>mapMoveLimitX.y){
			
			Vector3 position =mapsOBJ.localPosition;	
			position.x=mapMoveLimitX.y;
			mapsOBJ.localPosition=position;	
		}
		
		if(mapsOBJ.localPosition.y<mapMoveLimitY.x){
			
			Vector3 position =mapsOBJ.localPosition;
			position.y=mapMoveLimitY.x;
			mapsOBJ.localPosition=position;
		}else if(mapsOBJ.localPosition.y>mapMoveLimitY.y){
			
			Vector3 position =mapsOBJ.localPosition;	
			position.y=mapMoveLimitY.y;
			mapsOBJ.localPosition=position;	
		}
		
		
		if(SystemInfo.deviceType==DeviceType.Desktop ){
			float horiz=Input.GetAxis("Horizontal");
			float vert=Input.GetAxis("Vertical");		
			
			Vector3 position =mapsOBJ.position;
			position.x =mapsOBJ.position.x + horiz * mapMoveSpeed *-4;
			mapsOBJ.position=position;
			
			Vector3 position2 =mapsOBJ.position;
			position2.y =mapsOBJ.position.y + vert * mapMoveSpeed *-4;
			mapsOBJ.position=position2;
			
			// Clamped again after the move, so the new position is inside the box before the frame
			// is drawn.
			if(mapsOBJ.localPosition.x<mapMoveLimitX.x){
				
				Vector3 position3 =mapsOBJ.localPosition;
				position3.x=mapMoveLimitX.x;
				mapsOBJ.localPosition=position3;
			}else if(mapsOBJ.localPosition.x>mapMoveLimitX.y){
				
				Vector3 position3 =mapsOBJ.localPosition;	
				position3.x=mapMoveLimitX.y;
				mapsOBJ.localPosition=position3;	
			}
			
			if(mapsOBJ.localPosition.y<mapMoveLimitY.x){
				
				Vector3 position3 =mapsOBJ.localPosition;
				position3.y=mapMoveLimitY.x;
				mapsOBJ.localPosition=position3;
			}else if(mapsOBJ.localPosition.y>mapMoveLimitY.y){
				
				Vector3 position3 =mapsOBJ.localPosition;	
				position3.y=mapMoveLimitY.y;
				mapsOBJ.localPosition=position3;	
			}
			
		}else if(mapMoveOn){
			for (var  i = 0; i < Input.touchCount; i++) {
				
				if (Input.GetTouch(i).phase == TouchPhase.Began) {
					

					
					// Touch i is read, so each finger steers with its own data.
					startPosition = Input.GetTouch(i).position;
					

					
				}
				
				
				else if (Input.GetTouch(i).phase == TouchPhase.Moved) {
					

					
					movePosition=Input.GetTouch(i).deltaPosition;
					Vector3 position =mapsOBJ.position;
					// x and y move independently; a delta of (-10, 4) pixels shifts the map by
					// -0.05 and 0.02 at the default speed.
					position.x =mapsOBJ.position.x + movePosition.x* mapMoveSpeed;
					mapsOBJ.position=position;
					
					
					Vector3 position2 =mapsOBJ.position;
					position2.y =mapsOBJ.position.y + movePosition.y * mapMoveSpeed;
					mapsOBJ.position=position2;
					
					
					if(mapsOBJ.localPosition.x<mapMoveLimitX.x){
						
						Vector3 position3 =mapsOBJ.localPosition;
						position3.x=mapMoveLimitX.x;
						mapsOBJ.localPosition=position3;
					}else if(mapsOBJ.localPosition.x>mapMoveLimitX.y){
						
						Vector3 position3 =mapsOBJ.localPosition;	
						position3.x=mapMoveLimitX.y;
						mapsOBJ.localPosition=position3;	
					}
					
					if(mapsOBJ.localPosition.y<mapMoveLimitY.x){
						
						Vector3 position3 =mapsOBJ.localPosition;
						position3.y=mapMoveLimitY.x;
						mapsOBJ.localPosition=position3;
					}else if(mapsOBJ.localPosition.y>mapMoveLimitY.y){
						
						Vector3 position3 =mapsOBJ.localPosition;	
						position3.y=mapMoveLimitY.y;
						mapsOBJ.localPosition=position3;	
					}
					
					if(Mathf.Abs(movePosition.x)>1 || Mathf.Abs(movePosition.y)>1){
						
						
						mainMenuControlS.touchOn=false;
					}
					
					
				}
				
				
				else if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {
					

					
					// Taps come back 0.1 seconds after the finger lifts or the touch is cancelled.
					StartCoroutine(delayOn());
					
				}
				
				
				
			}
		}
		
		
	}
	
	
	/// <summary>
	/// Each ended or cancelled touch starts its own copy, so several can wait at once, and each
	/// sets touchOn true when its 0.1 seconds pass.
	/// </summary>
	public IEnumerator  delayOn (){
		
		
		yield return new WaitForSeconds(0.1f);
		mainMenuControlS.touchOn=true;
		
	}
	
	public void animPlay(){
		
		// Needs an Animation component on this object holding a clip named mapMove.
		gameObject.animation.Play("mapMove");
	}
}
