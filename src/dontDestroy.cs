/*
 * Keeps its GameObject across scene loads by calling DontDestroyOnLoad in Awake.
 */
using UnityEngine;

	[System.Serializable]
	public class dontDestroy : MonoBehaviour
	{
			public static bool bannerOn;
		
			public dontDestroy ()
			{
			}

			public virtual void  Awake ()
			{
					DontDestroyOnLoad (gameObject.transform.gameObject);
			}
}
