/*
 * Defines a component whose Start, Update and Main bodies are all empty.
 */
using System;
using UnityEngine;

[Serializable]
public class lookControl : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
