/*
 * Holds game state in static fields, which keep their values across scene loads, and computes
 * upgraded weapon stats. On each scene load, Awake looks up dataManager if the scene has one and
 * copies the static map into currentMaps. Start then clears the mission and boss flags in scenes
 * that have mainGUI, and sets startOn after two seconds. weaponInfoUpdate reads a weapon's upgrade
 * level and base stats from dataControl and writes the scaled results into the Temp fields.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
	public class dontDestroyControl : MonoBehaviour
	{
			public static int currentMap;
			public int currentMaps;
			/// <summary>
			/// Results of the last weaponInfoUpdate call, one per stat.
			/// </summary>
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
					// Scenes without dataManager leave dataControlS as it was; weaponInfoUpdate
					// needs it set.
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
					print ("currentMap : " + currentMap);
					// Only scenes containing mainGUI reset the mission and boss flags.
					if (GameObject.Find ("mainGUI")) {
							missionOn = false;
							bossOn = false;
					}

					yield return new WaitForSeconds (2);
					// startOn is set once and never cleared here, so later Start runs leave it
					// true.
					if (!startOn) {
							startOn = true;
					}
			}

			public virtual void  weaponInfoUpdate (int weapon)
			{
					int i = weapon;
					float powerFactor = 0;
					float fireRateFactor = 0;
					float accuracyFactor = 0;
					float clipFactor = 0;
					float reloadFactor = 0;
					// Level 0 or below keeps the base stats; levels 1 to 5 scale power and clip up
					// and the other three stats down.
					if (dataControlS.upgrade_weapon [i] < 1) {
							powerFactor = 1;
							fireRateFactor = 1;
							accuracyFactor = 1;
							clipFactor = 1;
							reloadFactor = 1;
					} else if (dataControlS.upgrade_weapon [i] == 1) {
							powerFactor = 1.07f;
							fireRateFactor = 0.99f;
							accuracyFactor = 0.97f;
							clipFactor = 1.15f;
							reloadFactor = 0.97f;
					} else if (dataControlS.upgrade_weapon [i] == 2) {
							powerFactor = 1.13f;
							fireRateFactor = 0.98f;
							accuracyFactor = 0.93f;
							clipFactor = 1.25f;
							reloadFactor = 0.93f;
					} else if (dataControlS.upgrade_weapon [i] == 3) {
							powerFactor = 1.17f;
							fireRateFactor = 0.97f;
							accuracyFactor = 0.9f;
							clipFactor = 1.35f;
							reloadFactor = 0.9f;
					} else if (dataControlS.upgrade_weapon [i] == 4) {
							powerFactor = 1.23f;
							fireRateFactor = 0.96f;
							accuracyFactor = 0.85f;
							clipFactor = 1.45f;
							reloadFactor = 0.85f;
					} else if (dataControlS.upgrade_weapon [i] == 5) {
							powerFactor = 1.35f;
							fireRateFactor = 0.95f;
							accuracyFactor = 0.8f;
							clipFactor = 1.7f;
							reloadFactor = 0.8f;
					}

					// Example: level 3 with base power 100 and clip 30 gives 117 and 40.5, not
					// rounded.
					powerTemp = dataControlS.gunPower [i] * powerFactor;
					fireRateTemp = dataControlS.gunFireRate [i] * fireRateFactor;
					accurTemp = dataControlS.gunAcc [i] * accuracyFactor;
					clipAmmoTemp = dataControlS.clipAmmo [i] * clipFactor;
					reloadSpeedTemp = dataControlS.gunReload [i] * reloadFactor;
			}
}
