/*
 * Holds inspector-assigned arrays of gun group objects, map textures and mission map textures,
 * with no behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class resourceControl : MonoBehaviour
{
	public GameObject[] gunGroup;
	public Texture[] maps;
	public Texture[] maps_mission;
	public resourceControl()
	{
		this.gunGroup = new GameObject[1];
		this.maps = new Texture[1];
		this.maps_mission = new Texture[1];
	}

	public virtual void Main()
	{
	}
}
