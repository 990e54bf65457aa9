/*
 * Replaces this object's material texture with sc_city from Resources, then asks Unity to unload
 * assets that nothing references any more.
 */
using System;
using UnityEngine;

[Serializable]
public class loadTest : MonoBehaviour
{
	public virtual void Start()
	{
		gameObject.renderer.material.mainTexture = (Texture2D)Resources.Load("sc_city", typeof(Texture2D));
		Resources.UnloadUnusedAssets();
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
