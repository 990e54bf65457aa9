using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class resourceControl : MonoBehaviour
{
	public GameObject[] gunGroup;
	public Texture[] maps;
	public Texture[] maps_mission;
	public resourceControl() : base()
	{
		this.gunGroup = new GameObject[1];
		this.maps = new Texture[1];
		this.maps_mission = new Texture[1];
		return;
	}

	public virtual void Main()
	{
		return;
	}
}
