/*
 * Keeps this object hidden and unclickable at start, then usually destroys it. On a successful
 * chance roll it instead shows the object from 15 to 42 seconds after start and then destroys it.
 */
using UnityEngine;
using System.Collections;

public class noBannerControl : MonoBehaviour {

	private dataControl dataControlS;

	public float chance=30;

	void  Awake (){
		dataControlS=(dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl));
	}

	void  Start (){
		gameObject.collider.enabled=false;
		gameObject.renderer.enabled=false;
		
		
		// An absent key reads 0 and passes; any stored value of 1 or more removes the object.
		if(PlayerPrefs.GetInt("iiekejfju_e93kfm1")<1){
			
			

			if(dataControlS.days>5 && dataControlS.days<100){
				
		
				
				int roll=Random.Range(0, 100);
				// roll is 0 to 99, so with chance 30 only rolls of 71 to 99 pass, 29 in 100.
				if(roll>100-chance){
					StartCoroutine(bannerShow());	
				}else{
					Destroy(gameObject);
				}


			}else{
				Destroy(gameObject);
			}

		}else{
			Destroy(gameObject);
		}
		
	}
	
	public IEnumerator  bannerShow (){
		
		
		yield return new WaitForSeconds(15.0f);
		
		gameObject.collider.enabled=true;
		gameObject.renderer.enabled=true;
		
		yield return new WaitForSeconds(27.0f);
		Destroy(gameObject);
		
		
	}
}
