/*
 * Turns the object each frame toward the object named yop_anim4, which Start finds by name.
 * Vector3.Lerp clamps its factor to 1, so with _speed 200 any frame longer than 1/200 second puts
 * lookAtTarget exactly on the target.
 */
using System;
using UnityEngine;

[Serializable]
public class lookAtTargetJS_targetMain : MonoBehaviour
{
	public Transform target;

	public Vector3 lookAtTarget;

	public float _speed;

	public lookAtTargetJS_targetMain()
	{
		_speed = 200f;
	}

	public virtual void Start()
	{
		target = GameObject.Find("yop_anim4").transform;
	}

	public virtual void Update()
	{
		lookAtTarget = Vector3.Lerp(lookAtTarget, target.position, Time.deltaTime * _speed);
		transform.LookAt(lookAtTarget);
	}

	public virtual void Main()
	{
	}
}
