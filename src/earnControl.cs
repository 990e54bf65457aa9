/*
 * Picks which reward button to show when the object starts, and pays out rewards. Start hides
 * buttons 0 to 3, sends adReturn to the Main Camera, and waits a second. It then chooses by days,
 * gold, a stored claim count and random rolls. earnGold pays earnGoldValue in gold and increases
 * the claim count, and earn_faceBook pays 700 through save_money.
 */
using UnityEngine;
using System.Collections;
	
	[System.Serializable]
	public class earnControl : MonoBehaviour
	{
			public GameObject[] buttons;
			public TextMesh[] text_earn;
			public int earnGoldValue;
			public bool earnGoldReady;
			private dataControl dataControlS;
		
			public earnControl ()
			{
					buttons = new GameObject[1];
					text_earn = new TextMesh[1];
			}

			public virtual void  Awake ()
			{
					dataControlS = (dataControl)GameObject.Find ("dataManager").GetComponent (typeof(dataControl));
			}

			public virtual IEnumerator  Start ()
			{
					print ("earnCount Gold : " + PlayerPrefs.GetInt ("fjjr__94ir80i49__dd__f33"));
					buttons [0].SetActive (false);
					buttons [1].SetActive (false);
					buttons [2].SetActive (false);
					buttons [3].SetActive (false);
					// earnGoldReady is read only after the one-second wait; adOnOff is the member
					// that sets it.
					GameObject.Find ("Main Camera").SendMessage ("adReturn");
					yield return new WaitForSeconds (1);
					// Days 0 to 3 show only button 2; days 4 and 5 show button 0 worth 4, and only
					// when earnGoldReady is true.
					if ((dataControlS.days > -1) && (dataControlS.days < 4)) {
							buttons [2].SetActive (true);
					} else if ((dataControlS.days > 3) && (dataControlS.days < 6)) {
							print ("1��..........");
							print ("earnGoldReady : " + earnGoldReady);
							if (earnGoldReady) {
									buttons [0].SetActive (true);
									earnGoldValue = 4;
									print ("2��.....");
							}
					} else {
							// Under day 50 the value depends on gold (0 to 9 gives 5, 10 to 19
							// gives 4, otherwise 3). Days 50 to 69 give 3, and other days use the
							// gold tiers again.
							if ((dataControlS.days > -1) && (dataControlS.days < 50)) {
									if ((dataControlS.gold > -1) && (dataControlS.gold < 10)) {
											earnGoldValue = 5;
									} else if ((dataControlS.gold > 9) && (dataControlS.gold < 20)) {
											earnGoldValue = 4;
									} else {
											earnGoldValue = 3;
									}
							} else if ((dataControlS.days > 49) && (dataControlS.days < 70)) {
									earnGoldValue = 3;
							} else if ((dataControlS.gold > -1) && (dataControlS.gold < 10)) {
									earnGoldValue = 5;
							} else if ((dataControlS.gold > 9) && (dataControlS.gold < 20)) {
									earnGoldValue = 4;
							} else {
									earnGoldValue = 3;
							}

							// Rolls 51 to 99 pass, 49 in 100. If earnGoldReady is true, fewer than
							// 5 claims shows button 0, and more claims may show button 2 or 3.
							if (Random.Range (0, 100) > 50) {
									if (earnGoldReady) {
											if (PlayerPrefs.GetInt ("fjjr__94ir80i49__dd__f33") < 5) {
													if (earnGoldValue > 0) {
															buttons [0].SetActive (true);
													}
											} else if (Random.Range (0, 100) > 50) {
													if (Random.Range (0, 100) > 70) {
															buttons [2].SetActive (true);
													} else {
															buttons [3].SetActive (true);
													}
											}
									} else {
											buttons [3].SetActive (true);
									}
							} else if (Random.Range (0, 100) > 60) {
									if (Random.Range (0, 100) > 80) {
											buttons [2].SetActive (true);
									} else {
											buttons [3].SetActive (true);
									}
							}
					}
			}

			public virtual void  adOnOff (bool ready)
			{
					earnGoldReady = ready;
			}

			public virtual IEnumerator  earnGold ()
			{
					// Gold is paid before the half-second wait, and the label shows the amount
					// afterwards.
					dataControlS.save_gold (earnGoldValue);
					buttons [4].SetActive (false);
					yield return new WaitForSeconds (0.5f);
					text_earn [0].text = earnGoldValue + "G";
					this.gameObject.audio.Play ();
					this.gameObject.audio.Play ();
					// This claim count is what Start compares against 5.
					PlayerPrefs.SetInt ("fjjr__94ir80i49__dd__f33", (PlayerPrefs.GetInt ("fjjr__94ir80i49__dd__f33") + 1));
					print ("earn_______________________");
			}

			public virtual IEnumerator  earn_faceBook ()
			{
					// GameObject.Find only returns active objects, so icon_facebook must still be
					// active when the wait ends.
					dataControlS.save_money (700);
					yield return new WaitForSeconds (0.6f);
					GameObject.Find ("icon_facebook").SetActive (false);
					buttons [5].SetActive (false);
					this.gameObject.audio.Play ();
					this.gameObject.audio.Play ();
			}
}
