/*
 * Keeps its GameObject only while a stored flag is below 1 and dataControl's days is above
 * destroyDay; otherwise Start destroys it.
 */
using UnityEngine;

	[System.Serializable]
	public class destroy2Day : MonoBehaviour
	{
		public float destroyDay;
		private dataControl dataControlS;
		
			public destroy2Day ()
			{
					destroyDay = 10;
			}

			public virtual void  Awake ()
			{
					dataControlS = (dataControl)GameObject.Find ("dataManager").GetComponent (typeof(dataControl));
			}

			public virtual void  Start ()
			{
					if (PlayerPrefs.GetInt ("iiekejfju_e93kfm1") < 1) {
							// With destroyDay 10, days 11 keeps the object and days 10 destroys
							// it.
							if (dataControlS.days > destroyDay) {
							}
						
						else
								Destroy (gameObject);
					} else {
							Destroy (gameObject);
					}
			}
}
