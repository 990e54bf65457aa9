/*
 * At Start, mirrors the object horizontally about half the time.
 */
using System;
using UnityEngine;

[Serializable]
public class scaleLogic : MonoBehaviour
{
	public scaleLogic() : base()
	{
		return;
	}

	public virtual void Start()
	{
		// The integer Range excludes 10, so only 5 to 9 pass, a 50% chance; x becomes -1 whatever
		// its size was.
		if ( UnityEngine.Random.Range(0, 10) > 4) {
			Vector3 localScale = this.transform.localScale;
			localScale.x = -1;
			this.transform.localScale = localScale;
		}
		return;
	}

	public virtual void Main()
	{
		return;
	}
}
