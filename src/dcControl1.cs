/*
 * Runs a 24-hour sale that stores the remaining seconds instead of the start time. saleStart saves
 * 86400 seconds and the current time. Each dateCal later subtracts the wall-clock gap since the
 * last saved time, then saves both values again. Start restores the percent, runs dateCal, and
 * after 0.2 seconds sets leaveLogicOn, so pause and quit events that come earlier do nothing.
 * Update counts down per frame and ends the sale below one second.
 */
using UnityEngine;
using System.Collections;

	[System.Serializable]
	public class dcControl1 : MonoBehaviour
	{
			public bool saleStartOn;
			public float saleChance;
			public int salePer;
			public int lowerSaleWeapon;
			public int startDate;
			public int startHour;
			public int startMinute;
			public int currentDate;
			public int currentHour;
			public int currentMinute;
			public int lastSaveDate;
			public int lastSaveHour;
			public int lastSaveMinute;
			public string lastDates;
			public int sumHour;
			public int sumMinute;
			public float sumSeconds;
			public float sumTime;
			public GameObject[] popUpSaleStart;
			public GameObject timeOBJ;
			public TextMesh[] timeText;
			public float testTime;
			public string temps;
			/// <summary>
			/// Set 0.2 seconds after Start; until then leaveLogic skips dateCal.
			/// </summary>
			public bool leaveLogicOn;
			private dataControl dataControlS;
		
			public dcControl1 ()
			{
					saleChance = 5;
					lowerSaleWeapon = 6;
					popUpSaleStart = new GameObject[1];
					timeText = new TextMesh[2];
			}

			public virtual void  Awake ()
			{
					dataControlS = (dataControl)GameObject.Find ("dataManager").GetComponent (typeof(dataControl));
			}

			public virtual void  currentTimeSave ()
			{
					// saleStart calls this to record the reference time that dateCal measures
					// from.
					temps = System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture);
					PlayerPrefs.SetString ("sdkk993_dk_=3jd9_sd", temps);
			}

			public virtual void  leaveLogic ()
			{	
					if (leaveLogicOn) {
							print ("sumTime : " + sumTime);
							dateCal ();
					}
			}

			public virtual void  dateCal ()
			{
					if (salePer > 0) {
							// Same invariant layout and substring positions for the day, hour and
							// minute.
							temps = System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture);
							currentDate = int.Parse (temps.Substring (3, 2));
							currentHour = int.Parse (temps.Substring (11, 2));
							currentMinute = int.Parse (temps.Substring (14, 2));
							lastDates = PlayerPrefs.GetString ("sdkk993_dk_=3jd9_sd");
							print ("lastDates : " + lastDates);
							lastSaveDate = int.Parse (lastDates.Substring (3, 2));
							lastSaveHour = int.Parse (lastDates.Substring (11, 2));
							lastSaveMinute = int.Parse (lastDates.Substring (14, 2));
							// Stored remainder in whole seconds, written by saleStart and by each
							// dateCal.
							sumTime = PlayerPrefs.GetInt ("sdkk993_dk_=3jd9");
							print ("sumTime First : " + sumTime);
							// Each day since the last save adds 24 hours (a month end counted as after
							// day 31), so 23:00 to 01:00 the next day subtracts 2 hours.
							sumTime -= (((currentDate - lastSaveDate + (currentDate < lastSaveDate ? 31 : 0)) * 24 + currentHour - lastSaveHour) * 3600);
							print ("sumTime : " + sumTime);
							// Both branches subtract the minute difference, e.g. 10:50 to 11:05
							// gives 3600 + (-45*60) = 900 seconds in all.
							if ((currentMinute - lastSaveMinute) > -1) {
									sumTime -= ((currentMinute - lastSaveMinute) * 60);
									print ("sumTime : " + sumTime);
							} else {
									sumTime += ((lastSaveMinute - currentMinute) * 60);
									print ("sumTime : " + sumTime);
							}

							// Saving now as the new reference means the next call subtracts only
							// the time after this point.
							PlayerPrefs.SetString ("sdkk993_dk_=3jd9_sd", temps);
							PlayerPrefs.SetInt ("sdkk993_dk_=3jd9", (int)sumTime);
							print ("sumTime Final : " + sumTime);
							// Below one second ends the sale; otherwise the same remaining-time
							// bands set stage 1, 2 or 3.
							if (sumTime < 1) {
									endLogic ();
							} else if ((sumTime > 64800) && (sumTime < 68400)) {
									if ((PlayerPrefs.GetInt ("sdkk993_d94if__39__") != 1)) {
											PlayerPrefs.SetInt ("sdkk993_d94if__39__", 1);
									}
							} else if ((sumTime > 75600) && (sumTime < 79200)) {
									if ((PlayerPrefs.GetInt ("sdkk993_d94if__39__") != 2)) {
											PlayerPrefs.SetInt ("sdkk993_d94if__39__", 2);
									}
							} else if ((sumTime > 82800) && (sumTime < (24 * 3600))) {
									if ((PlayerPrefs.GetInt ("sdkk993_d94if__39__") != 3)) {
											PlayerPrefs.SetInt ("sdkk993_d94if__39__", 3);
									}
							}
					} else {
							print ("not sale");
							temps = System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture);
							currentDate = int.Parse (temps.Substring (3, 2));
							// Only days 1 to 27 of the month; after 59 days, saleChance 5 passes
							// only rolls 96 to 99, 4 in 100.
							if ((currentDate > 0) && (currentDate < 28)) {
									if (dataControlS.days > 59) {
											if (Random.Range (0, 100) > (100 - saleChance)) {
													saleStart ();
											}
									} else if (dataControlS.days == 36) {
											saleStart ();
									} else if (dataControlS.days == 52) {
											saleStart ();
									}
							}
					}

					// Clearing salePer first lets saleStart run even in the middle of a sale,
					// replacing it with a fresh full day.
					if (saleStartOn) {
							salePer = 0;
							saleStart ();
					}
					// Splits sumTime into hours, minutes and seconds, as timeCal does.
					sumHour = (int)(sumTime / 3600);
					sumMinute = (int)(sumTime % 3600 / 60);
					sumSeconds = (sumTime % 3600 % 60);
					print ("h : " + 13);
					print ("m : " + 53);
					print ("s : " + 20);
			}

			public virtual IEnumerator  Start ()
			{
					salePer = PlayerPrefs.GetInt ("sdk87hh93_dk_39");
					dateCal ();
					yield return new WaitForSeconds (0.2f);
					leaveLogicOn = true;
			}

			public virtual void  saleStart ()
			{		
					if (salePer == 0) {
							salePer = Random.Range (20, 50);
							PlayerPrefs.SetInt ("sdk87hh93_dk_39", salePer);
							sumTime = (24 * 3600);
							PlayerPrefs.SetInt ("sdkk993_dk_=3jd9", (int)sumTime);
							currentTimeSave ();
							popUpSaleStart [0].SetActive (true);
							popUpSaleStart [1].GetComponent < TextMesh > ().text = salePer + "% OFF!";
							popUpSaleStart [2].GetComponent < TextMesh > ().text = salePer + "% OFF!";
					}
			}

			/// <summary>
			/// Clears salePer and its PlayerPrefs, so Update stops counting.
			/// </summary>
			public virtual void  endLogic ()
			{
					salePer = 0;
					PlayerPrefs.SetInt ("sdk87hh93_dk_39", 0);
					PlayerPrefs.SetInt ("sdkk993_dk_=3jd9", 0);
					PlayerPrefs.SetInt ("sdkk993_d94if__39__", 0);
					print ("end logic");
			}

			public virtual void  Update ()
			{
					if (salePer > 0) {
							sumTime -= Time.deltaTime;	
							if (sumSeconds > 0) {
									sumSeconds -= Time.deltaTime;	
							} else {
									sumSeconds = 60;
									timeCal ();
							}

							timeText [1].text = sumHour.ToString ("00") + ":" + sumMinute.ToString ("00") + ":" + sumSeconds.ToString ("00");
							if (sumTime < 1) {
									endLogic ();
							}
					}
			}

			public virtual void  timeCal ()
			{
					sumHour = (int)(sumTime / 3600);
					sumMinute = (int)(sumTime % 3600 / 60);
					sumSeconds = (sumTime % 3600 % 60);
			}

			public virtual void  OnApplicationPause ()
			{
					if (salePer > 0) {
							leaveLogic ();
							print ("OnApplicationPause");
					}
			}

			public virtual void  OnApplicationQuit ()
			{
					if (salePer > 0) {
							leaveLogic ();
							print ("OnApplicationPause");
					}
			}
}
