/*
 * Polls Network.TestConnection each frame. On the first frame the result is not Error, it shows
 * the rank rows and five percent labels. Each label shows its base percent moved by a random
 * amount up to percent_vale, and connectionOn then stops further rerolls. On Error it hides
 * everything, shows message, and counts times down on text_time.
 */
using UnityEngine;

public class rankControl : MonoBehaviour {
	
	public GameObject[] list=new GameObject[1];
	public TextMesh[] list_percent=new TextMesh[1];
	
	public TextMesh message;
	public bool connectionOn;
	
	public int[] percent=new int[1];
	public float percent_vale=2;
	
	public TextMesh text_time;
	public float times=7;

	
	void  Start (){
		// Needs at least six rows and five labels; all stay hidden until the first connection
		// test.
		list[0].SetActive(false);
		list[1].SetActive(false);
		list[2].SetActive(false);
		list[3].SetActive(false);
		list[4].SetActive(false);
		list[5].SetActive(false);
		
		list_percent[0].gameObject.SetActive(false);
		list_percent[1].gameObject.SetActive(false);
		list_percent[2].gameObject.SetActive(false);
		list_percent[3].gameObject.SetActive(false);
		list_percent[4].gameObject.SetActive(false);
		
		
	}
	
	void  Update (){
		
		// Any status other than Error counts as connected, including undetermined results.
		if(Network.TestConnection()!=ConnectionTesterStatus.Error){

			if(!connectionOn){
				message.gameObject.SetActive(false);
				list[0].SetActive(true);
				list[1].SetActive(true);
				list[2].SetActive(true);
				list[3].SetActive(true);
				list[4].SetActive(true);
				list[5].SetActive(true);
				
				list_percent[0].gameObject.SetActive(true);
				list_percent[1].gameObject.SetActive(true);
				list_percent[2].gameObject.SetActive(true);
				list_percent[3].gameObject.SetActive(true);
				list_percent[4].gameObject.SetActive(true);
				
				// With percent 40 and a roll of -1.37, the label reads (38.6%).
				list_percent[0].text ="("+ (percent[0]+Random.Range(-percent_vale, percent_vale)).ToString("N1")+"%)";
				list_percent[1].text ="("+ (percent[1]+Random.Range(-percent_vale, percent_vale)).ToString("N1")+"%)";
				list_percent[2].text ="("+ (percent[2]+Random.Range(-percent_vale, percent_vale)).ToString("N1")+"%)";
				list_percent[3].text ="("+ (percent[3]+Random.Range(-percent_vale, percent_vale)).ToString("N1")+"%)";
				list_percent[4].text ="("+ (percent[4]+Random.Range(-percent_vale, percent_vale)).ToString("N1")+"%)";
				
				
				connectionOn=true;
			}



		}else{
			
			
			message.gameObject.SetActive(true);
			list[0].SetActive(false);
			list[1].SetActive(false);
			list[2].SetActive(false);
			list[3].SetActive(false);
			list[4].SetActive(false);
			list[5].SetActive(false);
			
			list_percent[0].gameObject.SetActive(false);
			list_percent[1].gameObject.SetActive(false);
			list_percent[2].gameObject.SetActive(false);
			list_percent[3].gameObject.SetActive(false);
			list_percent[4].gameObject.SetActive(false);
			
			// N0 rounds, so 6.6 seconds left shows as 7; the count stops at the first value not
			// above 0.
			if(times>0){
				
				
				times-=Time.deltaTime;
				text_time.text=times.ToString("N0");
				
				
			}else text_time.text="wait˙��";
			
		}

		
		
	}
	
	
}
