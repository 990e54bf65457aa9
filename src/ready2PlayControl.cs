using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ready2PlayControl : MonoBehaviour
{
	public GameObject[] menus;
	public TextMesh text_upgradePrice;
	public TextMesh text_bulletPrice;
	public TextMesh text_armor_repairPrice;
	public TextMesh text_armor_upgradePrice;
	public GameObject[] buttons;
	public ready2PlayControl() : base()
	{
		// One-slot arrays are defaults only; the inspector replaces them with the real lists.
		this.menus = new GameObject[1];
		this.buttons = new GameObject[1];
		return;
	}

	public virtual void Start()
	{
		return;
	}

	public virtual void Update()
	{
		return;
	}

	public virtual void buttonClick()
	{
		return;
	}

	public virtual void Main()
	{
		return;
	}
}
