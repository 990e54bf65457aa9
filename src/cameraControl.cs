using UnityEngine;
using System.Collections;

/// <summary>
/// Battle camera on "Main Camera": a moving finger moves the camera (and so the gun and its fire
/// ray) sideways along x, where the battle code takes the aim to be, and up and down, by
/// sensivity_touch*moveScale world units per pixel, within limit of where it stood. Also takes the
/// shake and vibration messages.
/// </summary>
public class cameraControl : MonoBehaviour
{
	public Vector2 sensivity_touch = new Vector2(0.15f, 0.125f);
	public float moveScale = 0.2f;
	public Vector2 limit = new Vector2(8, 11);
	public float shakeSec = 0.3f;
	public float shakeSize = 0.2f;
	public bool vibrateOn = true;
	private Vector3 startPosition;
	private Vector3 aim;
	private Vector3 shake;
	private float shakeTime;

	void Start()
	{
		startPosition = transform.localPosition;
		// The saved slider value 0..1 maps to 0..0.25 as in sliderControl.saveValue.
		float senseValue = ((dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl))).touchSense*0.25f;
		sensivity_touch = new Vector2(senseValue*1.2f, senseValue);
	}

	void Update()
	{
		for(int i = 0; i < Input.touchCount; i++)
		{
			if(Input.GetTouch(i).phase == TouchPhase.Moved && Time.timeScale > 0)
			{
				aim.x = Mathf.Clamp(aim.x+Input.GetTouch(i).deltaPosition.x*sensivity_touch.x*moveScale, -limit.x, limit.x);
				aim.y = Mathf.Clamp(aim.y+Input.GetTouch(i).deltaPosition.y*sensivity_touch.y*moveScale, -limit.y, limit.y);
			}
		}
		if(shakeTime > 0)
		{
			// Stopped time (pause, tutorial popups) ends the shake, so the paused popups stand still.
			shakeTime = Time.timeScale > 0 ? shakeTime-Time.deltaTime : 0;
			shake = shakeTime > 0 ? new Vector3(Random.Range(-shakeSize, shakeSize), Random.Range(-shakeSize, shakeSize), 0) : Vector3.zero;
		}
		// aim is along the camera's own right and up.
		transform.localPosition = startPosition+transform.localRotation*(aim+shake);
	}

	public void vibrate_cam()
	{
		if(vibrateOn) shakeTime = shakeSec;
	}

	public void vibrate(int ms)
	{
		if(vibrateOn) Handheld.Vibrate();
	}

	public void vibrateOnOff(bool on)
	{
		vibrateOn = on;
	}
}
