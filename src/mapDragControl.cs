/*
 * Pans the map transform mapsOBJ and keeps its local position inside the box set by mapMoveLimitX
 * and mapMoveLimitY. On a desktop device the Horizontal and Vertical input axes move it. On other
 * devices, and only while mapMoveOn is true, each touch's per-frame delta drags it. A drag of more
 * than one pixel clears touchOn on the mainGUI object's mainMenuControl, and delayOn sets it back.
 * Moves are made in world space but clamped in local space.
 */
using UnityEngine;
using System.Collections;

public class mapDragControl : MonoBehaviour {


	
	public Vector3 startPosition;
	public Vector3 movePosition;
	public Vector3 endPosition;

	public Transform mapsOBJ;
	public bool mapMoveOn;
	/// <summary>
	/// Local x range as (min, max): Update sets any local x below min to min and any above max to
	/// max, and mapMoveLimitY works the same way for y.
	/// </summary>
	public Vector2 mapMoveLimitX=new Vector2(-1.3f,0.9f);
	public Vector2 mapMoveLimitY=new Vector2(0,0.98f);
	public float mapMoveSpeed = 0.005f;

	private mainMenuControl mainMenuControlS;
	
	void  Awake (){
		// A GameObject named mainGUI carrying a mainMenuControl must exist at Awake, or this line
		// throws.
		mainMenuControlS=(mainMenuControl)GameObject.Find("mainGUI").GetComponent(typeof(mainMenuControl));
	}

	void  Start (){	
		// Screens narrower than 1900 pixels get 1.5 times the speed, so 0.005 becomes 0.0075.
		if(Screen.width<1900)
			mapMoveSpeed*=1.5f;
	}
	
	void  Update (){	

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
		
		
		// A desktop device always takes this branch, so the touch branch never runs there,
		// whatever mapMoveOn holds.
		if(SystemInfo.deviceType==DeviceType.Desktop ){
			float horiz=Input.GetAxis("Horizontal");
			float vert=Input.GetAxis("Vertical");		
			
			Vector3 position =mapsOBJ.position;
			// The -4 moves the map against the axis: Horizontal at 1 shifts x by -0.02 per frame
			// at the default speed.
			position.x =mapsOBJ.position.x + horiz * mapMoveSpeed *-4;
			mapsOBJ.position=position;
			
			Vector3 position2 =mapsOBJ.position;
			position2.y =mapsOBJ.position.y + vert * mapMoveSpeed *-4;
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
			
		}else if(mapMoveOn){
			for (var  i = 0; i < Input.touchCount; i++) {
				
				if (Input.GetTouch(i).phase == TouchPhase.Began) {

					// Reads touch i, so each finger acts on its own data.
					startPosition = Input.GetTouch(i).position;

				}


				else if (Input.GetTouch(i).phase == TouchPhase.Moved) {
					

				// The map follows the finger by its pixel change since the last frame: a 20 pixel
				// move shifts it by 0.1 at the default speed.
				movePosition=Input.GetTouch(i).deltaPosition;
					Vector3 position =mapsOBJ.position;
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
					
					// More than one pixel on either axis counts the gesture as a drag, so touchOn
					// is cleared for it.
					if(Mathf.Abs(movePosition.x)>1 || Mathf.Abs(movePosition.y)>1){
						
						
						mainMenuControlS.touchOn=false;
					}
					

				}


				else if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled) {

					// Taps are re-enabled 0.1 seconds after release or a cancel, so the lift-off of a
					// drag is not taken as a tap.
					StartCoroutine(delayOn());
				}

				
				
			}
		}
		

	}
	

	public IEnumerator  delayOn (){
		
		
		yield return new WaitForSeconds(0.1f);
		mainMenuControlS.touchOn=true;
		
	}

}
