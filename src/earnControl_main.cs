/*
 * Decides when to show a reward offer and credits money or gold when one is claimed. Awake finds
 * dataControl and mainMenuControl by object name. Start, earnStart and ddd each hide buttons 0–3,
 * send "adReturn", wait, and then show an offer depending on earnGoldReady (set through adOnOff),
 * the day count and random rolls. earnMoney and earnGold credit the chosen value, hide button 4,
 * print the amount to text_earn[0] and play the attached audio.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class earnControl_main : MonoBehaviour {
	
	public GameObject[] buttons = new GameObject[1];	
	public TextMesh[] text_earn = new TextMesh[1];
	public int earnGoldValue;
	public int earnMoneyValue;
	
	private dataControl dataControlS;
	private mainMenuControl mainMenuControlS;
	
	
	public bool earnGoldReady;
	
	
	public void Awake(){
			dataControlS = GameObject.Find("dataManager").GetComponent<dataControl>();
			mainMenuControlS = GameObject.Find("mainGUI").GetComponent<mainMenuControl>();
			
	}
	
		/// <summary>
		/// These defaults are overwritten in Start by the day-based tiers before earnStart compares
		/// against them.
		/// </summary>
		public int limitMoney = 3000;
	public int limitAmmo = 300;
		/// <summary>
		/// Static, so the count is shared by every instance and outlives this object; Start stops
		/// offering money once it reaches 4.
		/// </summary>
		public static int moneyLimit;
	
	// Use this for initialization
	public IEnumerator Start () {
		
		
		// Day tiers: 0–9 gives 2000/200, 10–19 gives 3500/300, and 20 or more gives 5000/400. A
		// negative day count also falls through to 5000/400. For example, days = 15 sets
		// limitMoney to 3500 and limitAmmo to 300.
		if(dataControlS.days>-1 && dataControlS.days <10){
			
		limitMoney =  2000;	
		limitAmmo = 200 ;	
			
		}else if(dataControlS.days>9 && dataControlS.days <20){
					limitMoney = 3500;	
		limitAmmo = 300 ;	
				
		}else if(dataControlS.days>19 && dataControlS.days <30){
			
					limitMoney = 5000;	
		limitAmmo = 400 ;	
			
		}else if(dataControlS.days>29 && dataControlS.days <50){
			
		limitMoney = 5000;	
		limitAmmo = 400 ;	
				
		}else{
		limitMoney = 5000;	
		limitAmmo = 400 ;	
			
		}
		
	buttons[0].SetActive(false);
		buttons[1].SetActive(false);
		buttons[2].SetActive(false);
			buttons[3].SetActive(false);		
		
				
		// earnGoldReady is read only after the half-second wait below.
		GameObject.Find("mainGUI").SendMessage("adReturn");
		
		yield return new WaitForSeconds(0.5f);
		
		
	
		// Random.Range with int bounds returns 0–99, so "> 80" passes on 19 of 100 rolls. This
		// path also needs days above 3.
		if(earnGoldReady && dataControlS.days >3){
		
			if(Random.Range(0, 100) > 80){
			if(moneyLimit<4){
			earnMoneyValue = 2000;
			
		 buttons[0].SetActive(true);	
					
					
					buttons[4].SetActive(true);
				
				
				moneyLimit++;
				}
			}
			else{
			
			buttons[0].SetActive(false);
					
				
			}
			
			
		}
		
	}
	
	
	public void earnButtonOff () {
		buttons[0].SetActive(false);
		buttons[1].SetActive(false);
		buttons[2].SetActive(false);
			buttons[3].SetActive(false);
	}
	public IEnumerator earnStart (int weapon) {
		
				
			if(dataControlS.days >0){
			// An offer is considered only when both cash and ammo for the given slot are under the
			// day-based caps; weapon must be a valid index into wholeAmmo.
			if ( dataControlS.money < limitMoney &&  dataControlS.wholeAmmo[weapon]<limitAmmo) {
		
		buttons[0].SetActive(false);
		buttons[1].SetActive(false);
		buttons[2].SetActive(false);
			buttons[3].SetActive(false);
		
		GameObject.Find("mainGUI").SendMessage("adReturn");
		
		yield return new WaitForSeconds(0.5f);
		
		
		
		
			
			earnMoneyValue = 2000;
		
		
	
			if(earnGoldReady){
			// Counts money rewards claimed, which earnMoney increments. The offer appears only
			// while fewer than five have been claimed, across sessions.
			if ( PlayerPrefs.GetInt("fjjr__9aqxik_kkk133") < 5 ) {
		buttons[0].SetActive(true);
		
		buttons[4].SetActive(true);
			}
		}
		else{
		buttons[0].SetActive(false);
		}
		
		
		}else{
		buttons[0].SetActive(false);
		
		}//if
		
		}
	}
	
	public void adOnOff ( bool ready ) {
		earnGoldReady = ready;
		
	}
	
	public IEnumerator earnMoney () {
		
		
		
			// Credits earnMoneyValue, which both offer paths set to 2000 before showing the
			// button.
			dataControlS.save_money(earnMoneyValue);
		
				
		
		buttons[4].SetActive(false);
		
		yield return new WaitForSeconds(0.5f);
		
		text_earn[0].text = (earnMoneyValue+"$");

audio.Play();
		audio.Play();

		mainMenuControlS.moneyUpdate();
		// Raises the persisted claim count checked in earnStart.
		PlayerPrefs.SetInt("fjjr__9aqxik_kkk133", PlayerPrefs.GetInt("fjjr__9aqxik_kkk133") + 1 );
		
		print( "earn_______________________money" );
		
	}//earn
	
	
	public IEnumerator earnGold () {
		
		
		
			// Credits earnGoldValue, the gold amount the offer chose.
			dataControlS.save_gold(earnGoldValue);
		
				
		
		buttons[4].SetActive(false);
		
		yield return new WaitForSeconds(0.5f);
		
		text_earn[0].text = (earnGoldValue+"G");

audio.Play();
		audio.Play();

		// Records the claim through dataControl.earnCount after the gold is credited.
		dataControlS.earnCount();
		print( "earn_______________________" );
		
	}//earn
	
	
 	/// <summary>
 	/// Hides icon_facebook first, then after half a second credits 1 gold and hides buttons[5].
 	/// </summary>
 	public IEnumerator earn_faceBook () {
 		
 		GameObject.Find("icon_facebook").SetActive(false);
 		
		yield return new WaitForSeconds(0.5f);
		
			dataControlS.save_gold(1);
			
 		
 			buttons[5].SetActive(false);
					audio.Play();
		
		audio.Play();
 		
 	}
	
		/// <summary>
		/// Branches on days. Days 0–2 show buttons[2]. Days 3–5 offer 4 gold through button 0 if
		/// earnGoldReady is set. Later days set 3 gold, then a roll above 50 (49 of 100) offers
		/// button 0 when ready and dataControl.earnGoldCount is under 4. Otherwise a roll above 90
		/// (9 of 100) shows buttons[2].
		/// </summary>
		public IEnumerator ddd () {
			
		
		
		buttons[0].SetActive(false);
		buttons[1].SetActive(false);
		buttons[2].SetActive(false);
			buttons[3].SetActive(false);
		
		GameObject.Find("Main Camera").SendMessage("adReturn");
		
		yield return new WaitForSeconds(1);
		
		if(dataControlS.days > -1 && dataControlS.days < 3){
		
		buttons[2].SetActive(true);
		}else if(dataControlS.days>2 && dataControlS.days < 6){
			
			print("1단..........");
		
		
			print("earnGoldReady : " + earnGoldReady);
			
		if(earnGoldReady ){
		buttons[0].SetActive(true);
		earnGoldValue = 4;
		print("2단.....");
		}
		
		}else{
			
		
			earnGoldValue = 3;
				if(Random.Range(0, 100) > 50){
			
		if(earnGoldReady){
			if(dataControl.earnGoldCount < 4)buttons[0].SetActive(true);
		}else{
			buttons[3].SetActive(false);
		}
		
				}else{
			
		if( Random.Range(0, 100) > 90 ){
			buttons[2].SetActive(true);
		}else{
			
			buttons[3].SetActive(false);
		}
		}
		
	
	}
	}
}
