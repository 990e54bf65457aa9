/*
 * Spins the object about its local z axis at speeds degrees per second, scaled by frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class rotation1 : MonoBehaviour
{
	public float speeds;
	public rotation1() : base()
	{
		this.speeds = 1;
		return;
	}

	public virtual void Update()
	{
		this.transform.Rotate(0, 0, Time.deltaTime * this.speeds);
		return;
	}

	public virtual void Main()
	{
		return;
	}
}
