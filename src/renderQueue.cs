/*
 * At Start, shifts the renderer material's render queue by count when on is set, changing its draw
 * order.
 */
using System;
using UnityEngine;

[Serializable]
public class renderQueue : MonoBehaviour
{
	public bool on;
	public int count;
	public renderQueue() : base()
	{
		this.on = true;
		// The default -1 moves the material one queue slot earlier.
		this.count = -1;
		return;
	}

	public virtual void Start()
	{
		if ( this.on) {
			this.gameObject.renderer.material.renderQueue = this.gameObject.renderer.material.renderQueue + this.count;
		}
		return;
	}

	public virtual void Main()
	{
		return;
	}
}
