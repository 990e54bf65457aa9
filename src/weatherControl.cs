/*
 * Picks a random weather effect for the current map when the scene starts. A static mission flag
 * chooses between the regular and mission tables. A roll from 0 to 99 then turns on either that
 * map's fire group or the shared rain object. Maps that allow both get one or the other at even
 * odds, while a map allowing only one effect shows it half the time.
 */
using UnityEngine;

public class weatherControl : MonoBehaviour {

	public GameObject[] fireGroup = new GameObject[1];
	public GameObject rainOBJ;
	/// <summary>
	/// The fire and rain flag arrays are indexed by zero-based map number, so each must cover every
	/// map in use, as must fireGroup.
	/// </summary>
	public bool[] fireOn = new bool[1];
	public bool[] rainOn = new bool[1];

	public GameObject[] fireGroup_mission = new GameObject[1];
	public bool[] fireOn_mission = new bool[1];
	public bool[] rainOn_mission = new bool[1];

	private dontDestroyControl dontDestroyControlS;

	public void Awake () {
		dontDestroyControlS=GameObject.Find("dontDestroyOBJ").GetComponent<dontDestroyControl>();
	}

	public void Start () {
		if(dontDestroyControl.missionOn){
			weatherSelect_mission();
		}else{
			weatherSelect();
		}
	}
	public void weatherSelect(){
		// currentMap counts from one, so map 1 reads index 0; a currentMap of 0 gives -1 and
		// leaves the weather clear.
		int mapNumber=dontDestroyControl.currentMap-1;
		if(mapNumber>-1){
			int roll=Random.Range(0,100);

			// Each outcome has a 50% chance, since roll is 0 to 99 and values 0 to 49 pick fire.
			if(fireOn[mapNumber] && rainOn[mapNumber]){
				if(roll>-1 && roll<50){
					fireGroup[mapNumber].SetActive(true);
				}else{
					rainOBJ.SetActive(true);
				}
			}else if(rainOn[mapNumber]){
				// On rain-only maps, rolls 0 to 49 change nothing, so rain appears on about half
				// the loads.
				if(roll>-1 && roll<50){

				}else{
					rainOBJ.SetActive(true);
				}
			}else if(fireOn[mapNumber]){
				if(roll>-1 && roll<50){
					fireGroup[mapNumber].SetActive(true);
				}
			}
		}
	}
	public void weatherSelect_mission(){
		// The mission map is used as an index without the minus one applied to currentMap.
		int mapNumber=dontDestroyControl.mission_map;
		if(mapNumber>-1){
			int roll=Random.Range(0,100);

			if(fireOn_mission[mapNumber] && rainOn_mission[mapNumber]){
				if(roll>-1 && roll<50){
					fireGroup_mission[mapNumber].SetActive(true);
				}else{
					rainOBJ.SetActive(true);
				}
			}else if(rainOn_mission[mapNumber]){
				if(roll>-1 && roll<50){

				}else{
					rainOBJ.SetActive(true);
				}
			}else if(fireOn_mission[mapNumber]){
				if(roll>-1 && roll<50){
					fireGroup_mission[mapNumber].SetActive(true);
				}
			}
		}
	}

	public void Update () {

	}
}
