/*
 * Runs a 24-hour in-game sale. It may start one on certain values of dataControl's days counter,
 * and stores a random percent and the start time in PlayerPrefs. Start restores the stored percent
 * and calls dateCal. With a sale running, dateCal measures the time since the stored start and
 * ends the sale once a day has passed; with no sale, it decides whether to begin one. Update then
 * counts sumTime down each frame and ends the sale below one second. Pausing or quitting during a
 * sale reruns dateCal.
 */
using UnityEngine;

[System.Serializable]
public class dcControl : MonoBehaviour
{
		/// <summary>
		/// When true, dateCal starts a sale on any call that finds none running.
		/// </summary>
		public bool saleStartOn;
		/// <summary>
		/// Percent chance per dateCal call once days passes 87; with 7, only rolls 94 to 99 pass
		/// the test, 6 in 100.
		/// </summary>
		public float saleChance;
		/// <summary>
		/// Sale percent; 0 means no sale, and every method branches on that.
		/// </summary>
		public int salePer;
		public int lowerSaleWeapon;
		/// <summary>
		/// Start day, hour and minute, parsed in dateCal from the string saleStart stores.
		/// </summary>
		public int startDate;
		public int startHour;
		public int startMinute;
		public string startDates;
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
		/// <summary>
		/// Seconds left of the sale, counted from a full day of 86400.
		/// </summary>
		public float sumTime;
		/// <summary>
		/// saleStart activates element 0 and writes the percent into the TextMesh of elements 1 and
		/// 2.
		/// </summary>
		public GameObject[] popUpSaleStart;
		/// <summary>
		/// Element 1 shows the h:m:s countdown and element 2 the percent text.
		/// </summary>
		public TextMesh[] timeText;
		public GameObject timeTextOBJ;
		public string temps;
		public bool saleStartCheck;
		public TextMesh popUpTime;
		/// <summary>
		/// Set by saleStart so that Update also writes the countdown into popUpTime.
		/// </summary>
		public bool popUpTimeOn;
		private dataControl dataControlS;
		private mainMenuControl mainMenuControlS;
	
		public dcControl ()
		{
				saleChance = 7;
				lowerSaleWeapon = 6;
				popUpSaleStart = new GameObject[1];
				timeText = new TextMesh[2];
		}

		public virtual void  Awake ()
		{
				// Both objects must exist under these names when Awake runs, since their
				// components are fetched straight from the Find results.
				dataControlS = (dataControl)GameObject.Find ("dataManager").GetComponent (typeof(dataControl));
				mainMenuControlS = (mainMenuControl)GameObject.Find ("mainGUI").GetComponent (typeof(mainMenuControl));
		}

		public virtual void  Start ()
		{
				// GetInt gives 0 for a missing key, so with nothing stored there is no sale.
				salePer = PlayerPrefs.GetInt ("sdk87hh93_dk_39");
				// dateCal first, so a sale that starts now shows its percent.
				dateCal ();
				timeText [2].text = salePer + "%OFF";
				StartCoroutine (mainMenuControlS.shopButtonOnOff ());
		}

		public virtual void  currentTimeSave ()
		{
				temps = System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture);
				PlayerPrefs.SetString ("sdkk993_dk_=3jd9_sd", temps);
		}

		public virtual void  leaveLogic ()
		{
				dateCal ();
		}

		public virtual void  dateCal ()
		{
				// A running sale recomputes the remaining time; otherwise this call may start a
				// sale.
				if (salePer > 0) {
						timeTextOBJ.SetActive (true);
						temps = System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture);
						// Times are written in the invariant culture's MM/dd/yyyy HH:mm:ss on any
						// device, so the two-digit day is at 3, the hour at 11 and the minute at 14.
						currentDate = int.Parse (temps.Substring (3, 2));
						currentHour = int.Parse (temps.Substring (11, 2));
						currentMinute = int.Parse (temps.Substring (14, 2));
						startDates = PlayerPrefs.GetString ("sdkk993_dk_=3jd9_sdSS");
						// The start string is the one saleStart saved, so it has the same
						// invariant layout as temps.
						startDate = int.Parse (startDates.Substring (3, 2));
						startHour = int.Parse (startDates.Substring (11, 2));
						startMinute = int.Parse (startDates.Substring (14, 2));
						// Seconds since the start; only the day of the month is compared, not
						// month or year.
						var elapsed = 0;
						if (currentDate == startDate) { 
								elapsed += (currentHour - startHour) * 3600;
								elapsed += (currentMinute - startMinute) * 60;
						} else if (currentDate > startDate) {
								// Example: start at 22:30 on day 14, now 01:10 on day 15 gives
								// 7200 + 3600 - 1200 = 9600 seconds.
								if (currentDate - startDate == 1) {
										elapsed += (24 - startHour) * 3600;
										elapsed += currentHour * 3600;
										elapsed += (currentMinute - startMinute) * 60;
										// More than a full day across midnight ends the sale.
										if (elapsed > 86400) {
												endLogic ();
										}
								} else if (currentDate - startDate > 1) {
										// Two or more days apart, or a current day below the start
										// day such as after a month change, ends the sale.
										endLogic ();
								}
						} else {
								endLogic ();
						}

						// With the 9600 example this leaves 76800 seconds; after endLogic, salePer
						// is 0, so Update no longer uses the value.
						sumTime = (86400 - elapsed);
						PlayerPrefs.SetString ("sdkk993_dk_=3jd9_sd", (temps));
						if (sumTime >= 1) {
								// Marks a stored stage by remaining time: 1 for 18 to 19 hours, 2
								// for 21 to 22, 3 for 23 to 24, bounds excluded; the key is
								// written only when its value changes.
								if ((sumTime > 64800) && (sumTime < 68400)) {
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
						}
				} else {
						// With no sale, the timer is hidden and a sale may begin.
						timeTextOBJ.SetActive (false);
						print ("not sale");
						temps = System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture);
						currentDate = int.Parse (temps.Substring (3, 2));
						// A sale can only begin on days 1 to 27 of the month.
						if ((currentDate > 0) && (currentDate < 28)) {
								// Day 87 always starts a sale, later days roll saleChance, and
								// days 36 and 52 also start one.
								if (dataControlS.days > 86) {
										if (dataControlS.days == 87) {
												saleStart ();
										} else if (Random.Range (0, 100) > (100 - saleChance)) {
												saleStart ();
										}
								} else if (dataControlS.days == 36) {
										saleStart ();
								} else if (dataControlS.days == 52) {
										saleStart ();
								}
						}
				}

				// Requires salePer to be 0, so the dateCal call inside saleStart, made after
				// salePer is set, cannot start another sale.
				if (saleStartOn && salePer == 0) {
						salePer = 0;
						saleStart ();
				}
				// Splits sumTime for display; 76800 gives 21 hours, 20 minutes, 0 seconds.
				sumHour = (int)(sumTime / 3600);
				sumMinute = (int)(sumTime % 3600 / 60);
				sumSeconds = (sumTime % 3600 % 60);
		}

		public virtual void  saleStart ()
		{		
				if (salePer == 0) {
						salePer = Random.Range (10, 30);
						PlayerPrefs.SetInt ("sdk87hh93_dk_39", salePer);
						PlayerPrefs.SetString ("sdkk993_dk_=3jd9_sdSS", System.DateTime.Now.ToString (System.Globalization.CultureInfo.InvariantCulture));
						popUpSaleStart [0].SetActive (true);
						popUpSaleStart [1].GetComponent < TextMesh > ().text = salePer + "% OFF!";
						popUpSaleStart [2].GetComponent < TextMesh > ().text = salePer + "% OFF!";
						popUpTimeOn = true;
						dateCal ();
						print ("saleAlarm2");
						saleStartCheck = true;
				}
		}

		public virtual void  endLogic ()
		{
				salePer = 0;
				PlayerPrefs.SetInt ("sdk87hh93_dk_39", salePer);
				PlayerPrefs.SetInt ("sdkk993_d94if__39__", 0);
				PlayerPrefs.SetString ("sdkk993_dk_=3jd9_sdSS", string.Empty);
				PlayerPrefs.SetString ("sdkk993_dk_=3jd9_sd", string.Empty);
				timeTextOBJ.SetActive (false);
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
			
						// The "00" format rounds the float seconds to two digits.
						timeText [1].text = sumHour.ToString ("00") + ":" + sumMinute.ToString ("00") + ":" + sumSeconds.ToString ("00");
						if (popUpTimeOn) {
								popUpTime.text = sumHour.ToString ("00") + ":" + sumMinute.ToString ("00") + ":" + sumSeconds.ToString ("00");
						}

						if (sumTime < 1) {
								endLogic ();
								print ("endddddddddddd");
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
