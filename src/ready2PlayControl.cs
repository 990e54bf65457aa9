/*
 * Holds inspector references to menus, price text meshes and buttons; every method body is empty,
 * so the component only stores these links.
 */
using System;
using UnityEngine;

[Serializable]
public class ready2PlayControl : MonoBehaviour
{
	public GameObject[] menus;
	public TextMesh text_upgradePrice;
	public TextMesh text_bulletPrice;
	public TextMesh text_armor_repairPrice;
	public TextMesh text_armor_upgradePrice;
	public GameObject[] buttons;
	public ready2PlayControl()
	{
		this.menus = new GameObject[1];
		this.buttons = new GameObject[1];
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void buttonClick()
	{
	}

	public virtual void Main()
	{
	}
}
