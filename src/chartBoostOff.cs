/*
 * Turns its GameObject off in Awake on desktop devices.
 */
using UnityEngine;

[System.Serializable]
public class chartBoostOff : MonoBehaviour {
	
	public virtual void Awake () {
		if(SystemInfo.deviceType == DeviceType.Desktop)
			gameObject.active = false;
	}
}
