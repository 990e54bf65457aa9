/*
 * Deactivates its GameObject delaySec seconds after Start, 2 by default.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
	public class delayOff : MonoBehaviour
	{
			public float delaySec;
		
			public delayOff ()
			{
					delaySec = 2;
			}

			public virtual IEnumerator  Start ()
			{
					yield return new WaitForSeconds (delaySec);
					gameObject.SetActive (false);
			}
}
