/*
 * Reads the saved mission level and takes the day count from dataControl. From these it shows at
 * most one of three map markers and records that marker's index in mapSelect. popUpInfo then uses
 * mapSelect and the level-indexed arrays to fill the popup text and texture.
 */
using UnityEngine;

public class missionControl : MonoBehaviour {

	private dataControl dataControlS;

	public GameObject[] map_location=new GameObject[1];
	public Texture[] mapTexture=new Texture[1];

	public string[] map_name=new string[1];
	
	public int missionLevel;
	public int mapSelect;
	public int[] missionReward_gold=new int[1];
	public int[] missionReward_money=new int[1];
	public string[] bossSelect=new string[1];
	public GameObject[] popUp_location=new GameObject[1];

	
	void  Awake (){
		dataControlS=(dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl));
		// An absent key yields 0, so a new player starts at level 0.
		missionLevel=PlayerPrefs.GetInt("fjjr__94i9jj_9_99ir133");
		
	}
	
	void  Start (){
		
		// All three markers start hidden, so any path that returns early or matches no rule leaves
		// none shown.
		map_location[0].SetActive(false);
		map_location[1].SetActive(false);
		map_location[2].SetActive(false);
		
		// From level 12 up nothing is shown, and mapSelect keeps its inspector value.
		if(missionLevel<12){


			if(dataControlS.days>-1 && dataControlS.days<5){

				return;
			}

			else if(dataControlS.days>4 && dataControlS.days<10){
				if(missionLevel<4){
				
					
					mapSelect=0;
					map_location[0].SetActive(true);
				}
			}else if(dataControlS.days>9 && dataControlS.days<30){
				if(missionLevel<4){

					
					mapSelect=0;
					map_location[0].SetActive(true);
				}
			}else if(dataControlS.days>29 && dataControlS.days<60){
				// Example: day 45 at level 5 selects map 1; at level 7 no marker appears.
				if(missionLevel<7){

					
					mapSelect=1;
					map_location[1].SetActive(true);
				}
			}else if(dataControlS.days>59 && dataControlS.days<100){
				if(missionLevel<10){

					
					mapSelect=0;
					map_location[0].SetActive(true);
				}
			}else{
				// Reached for days of 100 and more and also for negative days; inside the level-12
				// check the level-13 test always passes.
				if(missionLevel<13){
					
					
					mapSelect=2;
					map_location[2].SetActive(true);
				}
				
			}
			
		}
		
		
	}
	

	
	/// <summary>
	/// missionMap picks the popup texture; missionLevel indexes the reward arrays, so they need an
	/// entry for each level.
	/// </summary>
	public void  popUpInfo ( int missionMap ){
		
		((TextMesh)popUp_location[1].GetComponent(typeof(TextMesh))).text =map_name[mapSelect];
		((TextMesh)popUp_location[2].GetComponent(typeof(TextMesh))).text =	" X "+missionReward_gold[missionLevel];
		((TextMesh)popUp_location[3].GetComponent(typeof(TextMesh))).text =	bossSelect[missionLevel].Length.ToString("N0");
		popUp_location[4].renderer.material.mainTexture=mapTexture[missionMap];
		((TextMesh)popUp_location[5].GetComponent(typeof(TextMesh))).text =	"MISSION "+missionLevel.ToString("N0");
		
	}
	
	public void  mapSelect_(){
	
	
	}
	
}
