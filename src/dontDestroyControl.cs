using UnityEngine;
using System.Collections;

	/// <summary>
	/// Holds cross-scene state in static fields and computes upgraded weapon stats.
	/// </summary>
	[System.Serializable]
	public class dontDestroyControl : MonoBehaviour
	{
			public static int currentMap;
			public int currentMaps;
			public float powerTemp;
			public float fireRateTemp;
			public float accurTemp;
			public float clipAmmoTemp;
			public float reloadSpeedTemp;
			public static int enemyTutoDay;
			public static bool bossOn;
			public static bool missionOn;
			public static int mission_map;
			public static string bossSelect_mission;
			public static int missionReward;
			public static bool startOn;
			public static bool firstCardCheck;
			public static GameObject mapOBJ;
			public static Texture mapTex;
			public static GameObject gunGroup;
			public static int equip;
			public static bool gamblingCheck;
			public bool mainPopUpCheck_play;
			public bool mainPopUpCheck_pause;
			public bool mainPopUpCheck_exit;
			public bool battlePopUpCheck_pause_before;
			public static bool battlePopUpCheck_pause;
			private dataControl dataControlS;
		
			public dontDestroyControl ()
			{
			}

			public virtual void  Awake ()
			{
					// dataManager may be absent in some scenes, so dataControlS can stay null and
					// weaponInfoUpdate then fails.
					if (GameObject.Find ("dataManager")) {
							dataControlS = (dataControl)GameObject.Find ("dataManager").GetComponent (typeof(dataControl));
					}
			
					currentMaps = currentMap;
			}

			/// <summary>
			/// This object is kept for the whole run, so after each scene load it finds that scene's
			/// dataManager and current map again and runs its start logic for the new scene.
			/// </summary>
			public virtual void  OnLevelWasLoaded (int level)
			{
					Awake ();
					StartCoroutine (Start ());
			}

			public virtual IEnumerator  Start ()
			{
					print (Boo.Lang.Runtime.RuntimeServices.op_Addition ("currentMap : ", currentMap));
					// Opening the main menu scene clears the mission and boss flags for the next
					// battle.
					if (GameObject.Find ("mainGUI")) {
							missionOn = false;
							bossOn = false;
					}

					yield return new WaitForSeconds (2);
					if (!startOn) {
							startOn = true;
					}
			}

			public virtual void  weaponInfoUpdate (int val1)
			{
					int i = val1;
					float temp1 = 0;
					float temp2 = 0;
					float temp3 = 0;
					float temp4 = 0;
					float temp5 = 0;
					// Each upgrade level maps to fixed multipliers; levels above 5 keep all five
					// at 0 and zero every stat.
					if (dataControlS.upgrade_weapon [i] < 1) {
							temp1 = 1;
							temp2 = 1;
							temp3 = 1;
							temp4 = 1;
							temp5 = 1;
					} else if (dataControlS.upgrade_weapon [i] == 1) {
							// Power and clip size grow while fire rate, accuracy and reload values
							// shrink, e.g. level 3 turns power 100 into 117 and a 10-round clip
							// into 13.5.
							temp1 = 1.07f;
							temp2 = 0.99f;
							temp3 = 0.97f;
							temp4 = 1.15f;
							temp5 = 0.97f;
					} else if (dataControlS.upgrade_weapon [i] == 2) {
							temp1 = 1.13f;
							temp2 = 0.98f;
							temp3 = 0.93f;
							temp4 = 1.25f;
							temp5 = 0.93f;
					} else if (dataControlS.upgrade_weapon [i] == 3) {
							temp1 = 1.17f;
							temp2 = 0.97f;
							temp3 = 0.9f;
							temp4 = 1.35f;
							temp5 = 0.9f;
					} else if (dataControlS.upgrade_weapon [i] == 4) {
							temp1 = 1.23f;
							temp2 = 0.96f;
							temp3 = 0.85f;
							temp4 = 1.45f;
							temp5 = 0.85f;
					} else if (dataControlS.upgrade_weapon [i] == 5) {
							temp1 = 1.35f;
							temp2 = 0.95f;
							temp3 = 0.8f;
							temp4 = 1.7f;
							temp5 = 0.8f;
					}

					// Results stay floats, so clip ammo can be fractional.
					powerTemp = dataControlS.gunPower [i] * temp1;
					fireRateTemp = dataControlS.gunFireRate [i] * temp2;
					accurTemp = dataControlS.gunAcc [i] * temp3;
					clipAmmoTemp = dataControlS.clipAmmo [i] * temp4;
					reloadSpeedTemp = dataControlS.gunReload [i] * temp5;
			}
}
