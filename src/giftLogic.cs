/*
 * Grants a reward when spawned. Start parents the object to the main camera, waits half a second,
 * applies the reward if rewardOn is set, and destroys the object two seconds later. apply maps
 * each types_c value to an amount of money, gold, grenades or health kits and saves it through the
 * dataControl on the dataManager object. Each matched type plays the audio_cash sound; a type with
 * no branch grants nothing and plays nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class giftLogic : MonoBehaviour
{
	public types_c typeItem_ ;

	public bool rewardOn ;

	private dataControl dataControlS ;

	public giftLogic():base()
	{}

	void Awake()
	{
		dataControlS = (GameObject.Find("dataManager").GetComponent(typeof(dataControl)) as dataControl) ;
	}

	IEnumerator Start () 
	{
		// Parenting to the camera keeps the object moving with the view.
		transform.parent = Camera.main.transform ;

		yield return new WaitForSeconds(0.5f) ;

		if(rewardOn)
			apply();

		// The two-second delay counts from after the 0.5 s wait, so the object lives about 2.5 s.
		Destroy(gameObject , 2) ;
	}

	public void apply()
	{
		if(typeItem_	==	types_c.money500)
		{
			dataControlS.save_money(500) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.money1000)
		{
			dataControlS.save_money(1000) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.money3000)
		{
			dataControlS.save_money(3000) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.money5000)
		{
			dataControlS.save_money(5000) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.money10000)
		{
			dataControlS.save_money(10000) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.gold1)
		{
			dataControlS.save_gold(1) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.gold2)
		{
			dataControlS.save_gold(2) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.gold3)
		{
			dataControlS.save_gold(3) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.gold5)
		{
			dataControlS.save_gold(5) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.gold10)
		{
			dataControlS.save_gold(10) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.grenade1)
		{
			dataControlS.save_grenade(1) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.grenade2)
		{
			dataControlS.save_grenade(2) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.grenade3)
		{
			dataControlS.save_grenade(3) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.grenade5)
		{
			dataControlS.save_grenade(5) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.healthKit1)
		{
			dataControlS.save_healthKit(1) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.healthKit2)
		{
			dataControlS.save_healthKit(2) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.healthKit3)
		{
			dataControlS.save_healthKit(3) ;
			audio_cash() ;
		}
		else if(typeItem_	==	types_c.healthKit5)
		{
			dataControlS.save_healthKit(5) ;
			audio_cash() ;
		}
	}

	/// <summary>
	/// Needs a scene object named audio_cash that carries an AudioSource.
	/// </summary>
	public void audio_cash()
	{
		(GameObject.Find("audio_cash").GetComponent(typeof(AudioSource)) as AudioSource).Play();
	}
}
