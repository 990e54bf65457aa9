/*
 * Shows a custom cursor texture on desktop and removes itself on other devices. Update reapplies
 * the texture every frame, so the null cursor set in OnMouseExit is overwritten by the next Update
 * call.
 */
using UnityEngine;

[System.Serializable]
public class cursorChange : MonoBehaviour {
	
	public Texture2D cursorTexture;
	public CursorMode cursorMode = CursorMode.Auto;
	public Vector2 hotSpot = Vector2.zero;
	
	public virtual void Start () {
		if(SystemInfo.deviceType == DeviceType.Desktop)
			Cursor.SetCursor (cursorTexture, hotSpot, cursorMode);
		else
			Destroy(this);
	}
	
	public virtual void OnMouseEnter (){
		Cursor.SetCursor (cursorTexture, hotSpot, cursorMode);
	}
	
	public virtual void OnMouseExit (){
		Cursor.SetCursor (null, Vector2.zero, cursorMode);
	}
	
	public virtual void Update (){
		Cursor.SetCursor (cursorTexture, hotSpot, cursorMode);
	}
}
