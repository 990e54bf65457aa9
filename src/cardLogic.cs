/*
 * Grants the reward for a card. After a short delay, and only if enabled, it adds the card's item
 * to the data held by the dataManager object, plays the cash sound and asks the menu and card-game
 * screens to refresh their totals.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cardLogic : MonoBehaviour {
	
	/// <summary>
	/// Chooses which branch of apply runs, and so which stat is raised and by how much.
	/// </summary>
	public types_b typeItem_;
	/// <summary>
	/// When false, Start pays nothing, so apply must be called from elsewhere.
	/// </summary>
	public bool rewardOn;
	
	private dataControl dataControlS;
	
	/// <summary>
	/// Caches the data component in Awake so it is ready before Start or any outside apply call;
	/// with no dataManager object, the GetComponent call on the null result throws.
	/// </summary>
	public virtual void Awake() {
		dataControlS = (dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl));
	}
									
	/// <summary>
	/// Runs as a coroutine, so the reward is paid half a second after the object starts rather than
	/// on its first frame.
	/// </summary>
	public virtual IEnumerator Start() {
		yield return new WaitForSeconds (0.5f);
		
		if(rewardOn)
			apply();
	}
	
	/// <summary>
	/// Each type adds the fixed amount in its enum name, e.g. money5000 calls save_money(5000). The
	/// cash sound plays in every branch except zeroCard and unmatched values, while the three UI
	/// refreshes at the end run in all cases.
	/// </summary>
	public virtual void apply(){
		if(typeItem_ == types_b.money500){
			dataControlS.save_money(500);
			audio_cash();
		}else if(typeItem_ == types_b.money2000){
			dataControlS.save_money(2000);
			audio_cash();
		}else if(typeItem_ == types_b.money5000){
			dataControlS.save_money(5000);
			audio_cash();
		}else if(typeItem_ == types_b.money20000){
			dataControlS.save_money(20000);
			audio_cash();
		}else if(typeItem_ == types_b.money100000){
			dataControlS.save_money(100000);
			audio_cash();
		}else if(typeItem_ == types_b.money250000){
			dataControlS.save_money(250000);
			audio_cash();
		}else if(typeItem_ == types_b.money1000000){
			dataControlS.save_money(1000000);
			audio_cash();
		}else if(typeItem_ == types_b.gold1){
			dataControlS.save_gold(1);
			audio_cash();
		}else if(typeItem_ == types_b.gold3){
			dataControlS.save_gold(3);
			audio_cash();
		}else if(typeItem_ == types_b.gold10){
			dataControlS.save_gold(10);
			audio_cash();
		}else if(typeItem_ == types_b.gold50){
			dataControlS.save_gold(50);
			audio_cash();
		}else if(typeItem_ == types_b.gold500){
			dataControlS.save_gold(500);
			audio_cash();
		}else if(typeItem_ == types_b.gold2000){
			dataControlS.save_gold(2000);
			audio_cash();
		}else if(typeItem_ == types_b.grenade1){
			dataControlS.save_grenade(1);
			audio_cash();
		}else if(typeItem_ == types_b.grenade3){
			dataControlS.save_grenade(3);
			audio_cash();
		}else if(typeItem_ == types_b.grenade10){
			dataControlS.save_grenade(10);
			audio_cash();
		}else if(typeItem_ == types_b.grenade50){
			dataControlS.save_grenade(50);
			audio_cash();
		}else if(typeItem_ == types_b.grenade100){
			dataControlS.save_grenade(100);
			audio_cash();
		}else if(typeItem_ == types_b.healthKit1){
			dataControlS.save_healthKit(1);
			audio_cash();
		}else if(typeItem_ == types_b.healthKit3){
			dataControlS.save_healthKit(3);
			audio_cash();
		}else if(typeItem_ == types_b.healthKit10){
			dataControlS.save_healthKit(10);
			audio_cash();
		}else if(typeItem_ == types_b.healthKit50){
			dataControlS.save_healthKit(50);
			audio_cash();
		}else if(typeItem_ == types_b.healthKit100){
			dataControlS.save_healthKit(100);
			audio_cash();
		}else if(typeItem_ == types_b.weapon_hk416){
			// Weapon slots 11 to 13 are set to 1 only while they still hold -1, so a repeated card
			// leaves an existing level untouched but still plays the sound.
			if(dataControlS.upgrade_weapon[11] == -1)
				dataControlS.save_upgrade_weapon(11, 1);
			audio_cash();
		}else if(typeItem_ == types_b.weapon_usas12){
			if(dataControlS.upgrade_weapon[12] == -1)
				dataControlS.save_upgrade_weapon(12, 1);
			audio_cash();
		}else if(typeItem_ == types_b.weapon_fn2000){
			if(dataControlS.upgrade_weapon[13] == -1)
				dataControlS.save_upgrade_weapon(13, 1);		
				audio_cash();
		}else if(typeItem_ == types_b.zeroCard){
		}
		
		((mainMenuControl)GameObject.Find("mainGUI").GetComponent(typeof(mainMenuControl))).moneyUpdate();
		((mainMenuControl)GameObject.Find("mainGUI").GetComponent(typeof(mainMenuControl))).subWeaponUpdate();	
		((cardGamblingControl)GameObject.Find("cardGame").GetComponent(typeof(cardGamblingControl))).goldUpdate();
	}
	
	public virtual void audio_cash(){
		((AudioSource)GameObject.Find("audio_cash").GetComponent(typeof(AudioSource))).Play();
	}
}
