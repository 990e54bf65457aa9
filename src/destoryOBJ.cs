/*
 * Destroys its GameObject destroySec seconds after Start, 20 by default.
 */
using UnityEngine;


	[System.Serializable]
	public class destoryOBJ : MonoBehaviour
	{
		public float destroySec;
		
			public destoryOBJ ()
			{
					destroySec = 20;
			}

			public virtual void  Start ()
			{
					Destroy (gameObject, destroySec);
			}
}
