/*
 * Runs the gold reward offer shown with the retry menu. Awake caches dataControl and the
 * shootControl on Main Camera, and Start launches purchaseStart. purchaseStart hides buttons 0–2,
 * sends "adReturn", picks earnGoldValue from current gold, and then shows either the reward button
 * or the retry buttons with the retry timer set to 9. earnGold credits the gold and updates the
 * gold text and timer. reSet_purchase restores positions and reruns the offer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class earnControl_purchase : MonoBehaviour {
	
	private dataControl dataControlS;
	private shootControl shootControlS;
	
	public GameObject[] buttons = new GameObject[1];	
	public TextMesh[] text_earn = new TextMesh[1];
	public int earnGoldValue;		
	public bool earnGoldReady;
	
	public GameObject popUpShopList;
	
	public void Awake(){
			dataControlS =  GameObject.Find("dataManager").GetComponent<dataControl>();
			shootControlS = GameObject.Find("Main Camera").GetComponent<shootControl>();
	}
	
	public void Start () {
		StartCoroutine(purchaseStart());
	}
	
	public IEnumerator purchaseStart () {
		
		
			buttons[0].SetActive(false);
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
		
		GameObject.Find("Main Camera").SendMessage("adReturn");
		
		yield return new WaitForSeconds(0.05f);
		
		
		goldValues();
		
		// Rolls above 20 (79 of 100) try the reward button, capped by a persisted counter below 5.
		// Other rolls go straight to the retry buttons.
		if(Random.Range(0, 100)>20){
		
			if(PlayerPrefs.GetInt("fjjr__94ir80i49__dd__f33") < 5){
		
				buttons[0].SetActive(true);
				// The same counter is also incremented in earnGold, so one shown and claimed offer
				// counts twice.
				PlayerPrefs.SetInt("fjjr__94ir80i49__dd__f33", PlayerPrefs.GetInt("fjjr__94ir80i49__dd__f33") + 1);
			}else{
				retryControl retryControlS_10 = shootControlS.menu_retry[0].GetComponent<retryControl>();
				retryControlS_10.sec = 9;
		
				buttons[1].SetActive(true);
				buttons[2].SetActive(true);
			}
		}else{
				retryControl retryControlS_11 = shootControlS.menu_retry[0].GetComponent<retryControl>();
				retryControlS_11.sec = 9;
		
			buttons[1].SetActive(true);
				buttons[2].SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Fewer gold gives a larger reward: 0 gives 5, 1 gives 4, and 2 or more (or a negative value)
	/// gives 3.
	/// </summary>
	public void goldValues () {
			if(dataControlS.gold == 0){
			earnGoldValue = 5;
			}else if(dataControlS.gold == 1){
			earnGoldValue = 4;
			}else if(dataControlS.gold == 2){
			earnGoldValue = 3;
			}else{
			earnGoldValue = 3;
			}
	}
	
 	public void reSet_purchase()
 	{
 		// The shop list is activated, moved back to its start position through transPosition, then
 		// hidden again.
 		popUpShopList.SetActive(true);
 		popUpShopList.GetComponent<transPosition>().goStartPosition();
 		popUpShopList.SetActive(false);
 		GameObject.Find("purchase_goldManager").GetComponent<transPosition>().goStartPosition();
 		
 		// purchaseStart only starts here. buttons[3] and the vibrate message take effect
 		// immediately, before its wait ends.
 		StartCoroutine(purchaseStart());
	    
	 	buttons[3].SetActive(true);
 		GameObject.Find("Main Camera").SendMessage("vibrateOnOff", true);
	}
	
 	public void adOnOff ( bool value1 ) {
		earnGoldReady = value1;
	}

	public IEnumerator earnGold () {
		
		//저장
		dataControlS.save_gold(earnGoldValue);
		
		
		buttons[3].SetActive(false);
		
		yield return new WaitForSeconds(0.5f);
		// After the wait the retry timer is set to 5. The gold count is shown with "N0", so 1234
		// becomes "1,234" in cultures using comma separators.
		GameObject.Find("menu_retry").GetComponent<retryControl>().sec =5;
		GameObject.Find("text_goldCount").GetComponent<TextMesh>().text = dataControlS.gold.ToString("N0");
		
		
		text_earn[0].text = (earnGoldValue+"G");

audio.Play();
		audio.Play();
		
		dataControlS.earnCount();
		PlayerPrefs.SetInt("fjjr__94ir80i49__dd__f33", PlayerPrefs.GetInt("fjjr__94ir80i49__dd__f33") + 1 );
		print( "earn_______________________" );

	}//earn
	
	
		
 	/// <summary>
 	/// The collider is disabled first, then after half a second 1 gold is credited and the button
 	/// is hidden.
 	/// </summary>
 	public IEnumerator earn_faceBook () {
 		
 		buttons[5].collider.enabled = false;
 		
		yield return new WaitForSeconds(0.5f);
		
			dataControlS.save_gold(1);
  
            
 	
 	
 		buttons[5].SetActive(false);
		audio.Play();
 		
 	}
}
