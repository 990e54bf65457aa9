/*
 * Pulses the object's x and y scale. Start records the authored x and y scale as a base, and each
 * Update, while logicOn is set, adds a ping-pong value times ratios to that base; z is never
 * changed.
 */
using System;
using UnityEngine;

[Serializable]
public class scalePingPong : MonoBehaviour
{
	public Vector2 currentScale;
	public float speeds;
	public float sizes;
	public bool logicOn;
	public float logicDelay;
	/// <summary>
	/// Per-axis multipliers for the pulse; 0 keeps that axis at its base.
	/// </summary>
	public Vector2 ratios;
	public scalePingPong() : base()
	{
		this.speeds = 5;
		this.sizes = 5;
		this.logicOn = true;
		this.logicDelay = 0.5f;
		this.ratios = new Vector2(1, 1);
		return;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		this.currentScale.x = this.transform.localScale.x;
		this.currentScale.y = this.transform.localScale.y;
		// The wait only delays the end of this coroutine; Update still runs meanwhile, so it does
		// not hold back the pulse.
		yield return new WaitForSeconds(this.logicDelay);
	}

	public virtual void Update()
	{
		if ( this.logicOn) {
			// pulse runs 0 up to sizes and back; with speeds 5 and sizes 5 one sweep takes one
			// second.
			float pulse = Mathf.PingPong(Time.time * this.speeds, this.sizes);
			// The pulse is only added, so x never drops below its base: with base 1, ratios.x 1
			// and sizes 5, x runs from 1 to 6.
			float x = this.currentScale.x + (pulse * this.ratios.x);
			Vector3 localScale = this.transform.localScale;
			localScale.x = x;
			this.transform.localScale = localScale;
			float y = this.currentScale.y + (pulse * this.ratios.y);
			Vector3 vector = this.transform.localScale;
			vector.y = y;
			this.transform.localScale = vector;
		}
		return;
	}

	public virtual void Main()
	{
		return;
	}
}
