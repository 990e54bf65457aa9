/*
 * Plays a shrink-in effect. Start takes the authored x scale as the target and sets every axis to
 * startSize. Each Update then shrinks all three axes until x reaches the target, snaps them to it
 * once and plays the attached audio source.
 */
using System;
using UnityEngine;

[Serializable]
public class rank_textControl : MonoBehaviour
{
	public float endSize;
	public float startSize;
	public float speeds;
	/// <summary>
	/// Seconds summed since the first Update; each frame subtracts timeTemp times speeds, so every
	/// step is larger than the one before.
	/// </summary>
	public float timeTemp;
	/// <summary>
	/// Latches the final snap so it, and the sound, happen once.
	/// </summary>
	public bool sizeOff;
	public rank_textControl() : base()
	{
		this.startSize = 4;
		this.speeds = 1;
		return;
	}

	public virtual void Start()
	{
		this.sizeOff = false;
		// Only the x scale is read, and it becomes the target for all three axes.
		this.endSize = this.transform.localScale.x;
		float x = this.startSize;
		Vector3 scale = this.transform.localScale;
		scale.x = x;
		this.transform.localScale = scale;
		float y = this.startSize;
		Vector3 vector = this.transform.localScale;
		vector.y = y;
		this.transform.localScale = vector;
		float z = this.startSize;
		Vector3 vector2 = this.transform.localScale;
		vector2.z = z;
		this.transform.localScale = vector2;
		return;
	}

	public virtual void Update()
	{
		this.timeTemp = this.timeTemp + Time.deltaTime;
		if ( !(this.transform.localScale.x <= this.endSize)) {
			// With startSize 4, speeds 1 and 0.1 s frames, x goes 3.9, 3.7, 3.4, 3.0, so it can
			// pass endSize before the else branch snaps it back.
			float x = this.transform.localScale.x - (this.timeTemp * this.speeds);
			Vector3 scale = this.transform.localScale;
			scale.x = x;
			this.transform.localScale = scale;
			float y = this.transform.localScale.y - (this.timeTemp * this.speeds);
			Vector3 vector = this.transform.localScale;
			vector.y = y;
			this.transform.localScale = vector;
			float z = this.transform.localScale.z - (this.timeTemp * this.speeds);
			Vector3 vector2 = this.transform.localScale;
			vector2.z = z;
			this.transform.localScale = vector2;
		}
		else {
			if ( !this.sizeOff) {
				this.sizeOff = true;
				float x2 = this.endSize;
				Vector3 scale2 = this.transform.localScale;
				scale2.x = x2;
				this.transform.localScale = scale2;
				float y2 = this.endSize;
				Vector3 vector3 = this.transform.localScale;
				vector3.y = y2;
				this.transform.localScale = vector3;
				float z2 = this.endSize;
				Vector3 vector4 = this.transform.localScale;
				vector4.z = z2;
				this.transform.localScale = vector4;
				this.audio.Play();
			}
		}
		return;
	}

	public virtual void Main()
	{
		return;
	}
}
