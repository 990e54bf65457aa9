/*
 * Scrolls mapsOBJ vertically, using the vertical input axis on desktop or touch drags on the left
 * part of the screen. Lifting a finger turns the last drag delta into a fling speed that decays
 * over the following frames. The map's local y is held between mapMoveLimitY.x and
 * mapMoveLimitY.y. While a drag is moving, the touchOn flag on mainMenuControl is cleared, and it
 * is set again 0.1 seconds after the touch ends.
 */
using UnityEngine;
using System.Collections;

public class gunDragControl : MonoBehaviour {

	public Vector3 startPosition;
	public Vector3 movePosition;
	public Vector3 endPosition;
	public Vector3 currentPosition;

	public Transform mapsOBJ;
	public bool mapMoveOn;
	public Vector2 mapMoveLimitX = new Vector2(-1.3f,0.9f);
	public Vector2 mapMoveLimitY = new Vector2(0,0.98f);
	public float mapMoveSpeed = 0.005f;

	public float accelTemp;
	public float accel;
	public float accelBreakSpeed = 1;

	public float resolutionX;

	private mainMenuControl mainMenuControlS;

	public void Awake(){
		mainMenuControlS = (mainMenuControl)GameObject.Find("mainGUI").GetComponent(typeof(mainMenuControl));
	}

	public void Start () {
		// Narrower screens scroll faster: below 900 px the speed doubles, and from 900 to 1299 px
		// it is multiplied by 1.75, so 0.005 becomes 0.00875.
		if(Screen.width > 0 && Screen.width < 900){
			mapMoveSpeed *= 2;
		}
		else if(Screen.width > 899 && Screen.width < 1300){
			mapMoveSpeed *= 1.75f;
		}

		// Only touches left of this x drag the map; on a 1000 px wide screen that is 300 px.
		resolutionX = Screen.width*0.3f;

	}

	public void Update () {
		// Clamping at the top of each frame also catches moves made by the fling and desktop input
		// in the previous frame.
		if(mapsOBJ.localPosition.y < mapMoveLimitY.x){
			mapsOBJ.localPosition = new Vector3(mapsOBJ.localPosition.x, mapMoveLimitY.x, mapsOBJ.localPosition.z);
		}
		else if(mapsOBJ.localPosition.y > mapMoveLimitY.y){
			mapsOBJ.localPosition = new Vector3(mapsOBJ.localPosition.x, mapMoveLimitY.y, mapsOBJ.localPosition.z);
		}

		if (SystemInfo.deviceType == DeviceType.Desktop)
	  {
   		float axis = Input.GetAxis("Vertical");

			// On desktop, the axis moves the map by axis × speed × -12 per frame, in the opposite
			// direction from touch drags.
			mapsOBJ.position = new Vector3(mapsOBJ.position.x, mapsOBJ.position.y + ((axis * mapMoveSpeed) * -4) * 3, mapsOBJ.position.z);
	  }

		if(mapMoveOn){
			for (int i = 0; i<Input.touchCount; i++) {

					// Each touch's phase and data are read from touch i.
					if(Input.GetTouch(i).phase == TouchPhase.Began){
						startPosition = Input.GetTouch(i).position;
					}
					else if(Input.GetTouch(i).phase == TouchPhase.Moved){

						currentPosition = Input.GetTouch(i).position;
						movePosition = Input.GetTouch(i).deltaPosition;
						print(currentPosition.x);

						// A tiny delta of 0.1 or less is ignored, and only a moving delta is
						// stored as the next fling speed.
						if(Mathf.Abs(movePosition.y) > 0.1f && currentPosition.x < resolutionX){
							mapsOBJ.position = new Vector3(mapsOBJ.position.x, mapsOBJ.position.y + (movePosition.y * mapMoveSpeed), mapsOBJ.position.z);
							accelTemp = Input.GetTouch(i).deltaPosition.y;
						}

						if(mapsOBJ.localPosition.y < mapMoveLimitY.x){
							mapsOBJ.localPosition = new Vector3(mapsOBJ.localPosition.x, mapMoveLimitY.x, mapsOBJ.localPosition.z);
						}
						else if(mapsOBJ.localPosition.y > mapMoveLimitY.y){
							mapsOBJ.localPosition = new Vector3(mapsOBJ.localPosition.x, mapMoveLimitY.y, mapsOBJ.localPosition.z);
						}

						// Any move larger than 1 px in either direction clears touchOn, so a drag
						// is not also treated as a tap.
						if(Mathf.Abs(movePosition.x) > 1 || Mathf.Abs(movePosition.y) > 1){
							mainMenuControlS.touchOn = false;
						}
					}
					else if(Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled){
						// The last drag delta becomes fling speed, clamped to ±2. A delta of 30
						// gives 1.5. It is used once, so a later tap adds none.
						accel += Mathf.Clamp((accelTemp * 0.05f), -2, 2);
						accelTemp = 0;
						StartCoroutine ( delayOn() );
					}
			}
		}

		// The fling decays toward zero by accelBreakSpeed per second and stops once it is within
		// ±0.1. It applies only while the last touch x is in the drag region.
		if(currentPosition.x < resolutionX){
			if(accel < -0.1f){
				accel += Time.deltaTime * accelBreakSpeed;
				mapsOBJ.position = new Vector3(mapsOBJ.position.x, mapsOBJ.position.y + accel, mapsOBJ.position.z);
			}
			else if(accel > 0.1f){
				accel -= Time.deltaTime * accelBreakSpeed;
				mapsOBJ.position = new Vector3(mapsOBJ.position.x, mapsOBJ.position.y + accel, mapsOBJ.position.z);
			}
		}
	}

	/// <summary>
	/// Zeroes both the stored drag delta and the current fling, stopping any coasting.
	/// </summary>
	public void resetAccel(){
		accelTemp = 0;
		accel = 0;
	}

	public IEnumerator delayOn () {
		yield return new WaitForSeconds(0.1f);
		mainMenuControlS.touchOn = true;
	}

}
