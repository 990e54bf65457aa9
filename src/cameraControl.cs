using UnityEngine;
using System.Collections;

/// <summary>
/// Battle camera on "Main Camera": a moving finger turns the camera (and so the gun and its fire
/// ray) by sensivity_touch degrees per pixel. Also takes the shake and vibration messages.
/// </summary>
public class cameraControl : MonoBehaviour
{
	public Vector2 sensivity_touch = new Vector2(0.15f, 0.125f);
	public Vector2 limit = new Vector2(30, 20);
	public float shakeSec = 0.3f;
	public float shakeSize = 0.2f;
	public bool vibrateOn = true;
	private Quaternion startRotation;
	private Vector3 startPosition;
	private float yaw;
	private float pitch;
	private float shakeTime;

	void Start()
	{
		startRotation = transform.localRotation;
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
				yaw = Mathf.Clamp(yaw+Input.GetTouch(i).deltaPosition.x*sensivity_touch.x, -limit.x, limit.x);
				pitch = Mathf.Clamp(pitch-Input.GetTouch(i).deltaPosition.y*sensivity_touch.y, -limit.y, limit.y);
				transform.localRotation = startRotation*Quaternion.Euler(pitch, yaw, 0);
			}
		}
		if(shakeTime > 0)
		{
			shakeTime -= Time.deltaTime;
			if(shakeTime > 0) transform.localPosition = startPosition+new Vector3(Random.Range(-shakeSize, shakeSize), Random.Range(-shakeSize, shakeSize), 0);
			else transform.localPosition = startPosition;
		}
	}

	public void vibrate_cam()
	{
		if(vibrateOn) shakeTime = shakeSec;
	}

	public void vibrate(int ms)
	{
		if(vibrateOn) Handheld.Vibrate();
	}

	public void vibrateOnOff(bool value1)
	{
		vibrateOn = value1;
	}
}
