/*
 * Sets Time.timeScale to 0 at Start, which stops scaled time and Time.deltaTime.
 */
using UnityEngine;


	[System.Serializable]
	public class destoryOBJ_timeStop : MonoBehaviour
	{
		public float destroySec;
		
			public destoryOBJ_timeStop ()
			{
					destroySec = 20;
			}

			public virtual void  Start ()
			{
					Time.timeScale = 0;
			}
}
