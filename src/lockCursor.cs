/*
 * Locks the cursor when the object is clicked and unlocks it on Escape, hiding its GUI texture
 * while locked. Update compares Screen.lockCursor with wasLocked each frame. As a result,
 * DidLockCursor and DidUnlockCursor run once per change, including changes made elsewhere.
 */
using System;
using UnityEngine;

[Serializable]
public class lockCursor : MonoBehaviour
{
	private bool wasLocked;

	public virtual void DidLockCursor()
	{
		Debug.Log("Locking cursor");
		guiTexture.enabled = false;
	}

	public virtual void DidUnlockCursor()
	{
		Debug.Log("Unlocking cursor");
		guiTexture.enabled = true;
	}

	public virtual void OnMouseDown()
	{
		Screen.lockCursor = true;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown("escape"))
		{
			Screen.lockCursor = false;
		}
		if (!Screen.lockCursor && wasLocked)
		{
			wasLocked = false;
			DidUnlockCursor();
		}
		else if (Screen.lockCursor && !wasLocked)
		{
			wasLocked = true;
			DidLockCursor();
		}
	}

	public virtual void Main()
	{
	}
}
