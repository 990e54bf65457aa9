/*
 * Runs the player's weapon and the round flow during play. Start reads the equipped weapon, its
 * upgrades and the day count from dataControl and dontDestroyControl. From them it works out
 * bullet power, fire rate, clip size, timer length and money multipliers, then loads the gun
 * prefab. Each frame Update counts the timer down through gameTime, reads mouse and keys on
 * desktop or raycasts touches against named button colliders, and fires raycasts from pivotFire
 * while the trigger is held; an empty clip starts the reloading coroutine. The shared hit field is
 * written by every raycast and read by shot, the effect methods and the launcher coroutines, while
 * pauseCheck, gameOverCheck and typeItem_ gate firing. A round ends through clearLogic (won) or
 * clearLogic_retry followed by yes_retry or no_retry and clearLogic_dead (lost), each saving
 * money, XP and ammo before quitGame loads endScene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class shootControl : MonoBehaviour
{
	public int selectWeapond;
	public int upgradeLeveld;
	/// <summary>
	/// When testWeaponOn is set, Start replaces the equipped weapon and its stored upgrade level
	/// with selectWeapond and upgradeLeveld before the gun prefab is chosen.
	/// </summary>
	public bool testWeaponOn;
	/// <summary>
	/// Rest local x and y of gunOBJ[0], captured in Start; muzzleFlashD kicks the gun back from
	/// this point and Update eases it back toward it.
	/// </summary>
	public Vector2 gunPositionStart = new Vector2(0,0);
	/// <summary>
	/// Round countdown in seconds. Start overwrites the inspector value with 30 to 90 from the day
	/// count, and yes_retry adds 15.
	/// </summary>
	public float gameSec=60;
	/// <summary>
	/// Selects mouse and keyboard input in Update; Start and clearLogic_dead clear it on any device
	/// that is not a desktop, so touch input is used there.
	/// </summary>
	public bool pcOnly;
	public bool cursorOnly;
	public int selectWeapon;
	/// <summary>
	/// Damage per bullet hit. Update rewrites it every frame from powerTemp, so a value set
	/// elsewhere only lasts until the next frame.
	/// </summary>
	public float bulletPower=1;
	public float bulletPowerMult=1.2f;
	/// <summary>
	/// Seconds between shots, since the next shot is allowed at Time.time plus fireRate; a smaller
	/// value fires faster, and the fire-rate upgrade lowers it.
	/// </summary>
	public float fireRate=1;
	/// <summary>
	/// accur bounds the random integer axis of the spread rotation, and hitRange bounds its angle
	/// in degrees; weapons 9 and 15 get hitRange 0.
	/// </summary>
	public float accur=2;
	public float hitRange;
	/// <summary>
	/// ammo_total is the reserve and ammo_clip the loaded rounds; their sum is what is saved per
	/// weapon at reload and round end.
	/// </summary>
	public int ammo_total=500;
	public int ammo_clip=30;
	public int bombPower=20;
	public GameObject grenade;
	public GameObject bombEx;
	public GameObject bomb_launcher;
	public float grenadePositionX;
	public GameObject grenade_launcher;	
	public string[] gunName = new string[1];
	public GameObject[] guns = new GameObject[1];
	public float[] gunReaction = new float[1];
	public AudioClip[] gunSounds = new AudioClip[1];	
	public GameObject muzzleFlashOBJ;
	public GameObject[] gunOBJ = new GameObject[1];
	public GameObject gunGroup;
	public Transform gunGroupPivot;
	public GameObject fireLight;
	public Transform pivotFire;
	public GameObject bloodParticle;
	public float bloodPaticleSize=0.1f;
	public GameObject  debrisParticle;
	public BoxCollider boxCollider;
	public CapsuleCollider capsuleCollider;
	public Transform rayCastGunTip;
	private Ray ray;
	/// <summary>
	/// Written by every raycast, whether from touch input, firing or the launcher, and read
	/// afterwards by shot, debrisedC, debrised_debris and the launch coroutines, so it must be read
	/// before the next raycast.
	/// </summary>
	public RaycastHit hit;
	public float times;
	private Vector3 fwd;
	public GameObject clones;
	public float bloodSizeTemp;
	private crossHairControl crossHairControlS;
	/// <summary>
	/// Held true while the player fires. A mouse press, space or a touch that begins on
	/// button_shoot sets it, and release, reload or a retry clears it.
	/// </summary>
	public bool triggerOn;
	private dataControl dataControlS;
	private soundManager soundManagerS;
	private dontDestroyControl dontDestroyControlS;
	public AudioSource sound_reloading;
	private mainHealthBarControl mainHealthBarControlS;
	private spawn_enemy spawn_enemyS;
	public bool noReload;
	public float reloadSec = 2;
	/// <summary>
	/// True while the reloading coroutine runs; it stops Update from starting a second automatic
	/// reload and keeps the shell particles off.
	/// </summary>
	public bool reloadCheck;
	public int kills,headShots;
	/// <summary>
	/// Pickup money and gold earned this round; incom_money is added to the reward after all
	/// multipliers and the cap.
	/// </summary>
	public int incom_money,incom_gold;
	public int score;
	/// <summary>
	/// Round reward before pickup money; scores derives the score from it.
	/// </summary>
	public int rewards;
	private musicControl musicControlS;
	/// <summary>
	/// Rank multiplier picked in clearLogic from the hit count.
	/// </summary>
	public float moneyPlus_;
	/// <summary>
	/// Set once a round has ended; it stops firing and switches desktop keys to the end-screen
	/// actions, and it keeps gameTime from starting clearLogic again.
	/// </summary>
	public bool gameOverCheck;
	public GameObject icon_buyAmmo;
	/// <summary>
	/// Money given by a shot money pickup, set in Start to 100 to 500 from the day count.
	/// </summary>
	public int itemMoneyValue=100;
	public TextMesh text_ammoClip,text_ammoTotal,text_gameTime,text_healthKit,text_grenade,text_kills,text_headShots,text_lv,text_bonus,text_reward,text_rank;
	public TextMesh successText;
	public TextMesh text_killsCount;
	public Vector3 killsCount_size1;
	public GameObject[] icon_kills = new GameObject[1];
		
	public GameObject icon_gunPan;
	public Texture[] icon_guns = new Texture[1];
	public GameObject icon_reload;
	/// <summary>
	/// Gun animation state. Firing is allowed only while it is idle, so the hide, show and 0.3 s
	/// settle steps of a reload block shots.
	/// </summary>
	public types_ typeItem_;
	public Animator animator_gun;
	public float fireRate_bomb = 0.5f;
	public AudioSource audio_fillHealth;
	public AudioSource audio_getItem;
	public AudioSource audio_cash;
	public AudioSource audio_noAmmo;
	public AudioSource audio_weaponChange;
	public AudioSource audio_clipLock;
	public AudioSource audio_powerUp;
	public AudioSource audio_throwGrenade;
	public AudioSource[] bgSound = new AudioSource[1];
	public GameObject textMessase;
	public GameObject textMessage_ammo;
	public GameObject popUp_pause;
	/// <summary>
	/// True while the pause menu or the retry menu is up; firing, the timer and the in-play keys
	/// are all skipped while it is set.
	/// </summary>
	public bool pauseCheck;
	public GameObject popUp_clear;
	public GameObject popUp_rateIt;
	public GameObject popUp_noBanner;
	public Transform pivot_ammoText;
	/// <summary>
	/// Option markers toggled by the settings methods: index 0 active means sound off, 1 music off,
	/// 2 and 4 show the postFX state with 3 as its label, and 5 means weather off.
	/// </summary>
	public GameObject[] puase_menus = new GameObject[1];
	public GameObject[] menu_retry = new GameObject[1];
	/// <summary>
	/// Grenade cooldown in seconds; throwGrenade stores the time it ends in nextFireI, and Update
	/// shows icon_xBomb until then.
	/// </summary>
	public float bombRate = 10;
	public GameObject icon_xBomb;
	public GameObject button_tapToContinue;
	public GameObject[] tutorialOBJ = new GameObject[1];
	public float bombermanPower;
	/// <summary>
	/// Both come from the day count in Start: bombermanPower runs from 1.5 and gasTankPower from 8,
	/// each rising with days.
	/// </summary>
	public float gasTankPower;
	public int goldValue = 0;
	public ParticleSystem tanpiParticle;
	public Texture[] tanpiTexture = new Texture[1];
	public Material tanpiMat;
	/// <summary>
	/// Emission rate of the shell particles while firing, derived from fireRate in Start; weapons 9
	/// and 15 get 0.
	/// </summary>
	public float tanpiSpeed = 7;
	/// <summary>
	/// powerUpSec counts down a power-up, and powerTemp holds the bullet power after all upgrades,
	/// which Update uses as the base.
	/// </summary>
	public float powerUpSec,powerTemp;
	public GameObject icon_powerUp;
	public GameObject[] crossHairs = new GameObject[1];
	public GameObject[] tensionOBJ = new GameObject[1];
	/// <summary>
	/// Round money multiplier chosen from the day count; clearLogic_dead cuts it to 30%.
	/// </summary>
	public float moneyMult;
	public int adSelect;
	/// <summary>
	/// Set in Start on mobile with a chance of 29 in 100, since Random.Range(0,100) above 70 leaves
	/// 71 to 99.
	/// </summary>
	public bool gamblingStart;
	public Material[] splatterMat = new Material[1];
	public GameObject giftOBJ;
	public Transform giftPivot;
	
	public TextMesh rankOBJ;
	public GameObject tutorialGroup,tutorialGroup2,tutorialGroup3;
	public GameObject[] buttonEffectObj = new GameObject[1];
	public GameObject weatherObj;
	public GameObject PopUpShopList;
	public GameObject popUpPurchase;
	
	public GameObject popUpQuit;

	public GameObject gunTemp;
	public string gunNameTemp;
	/// <summary>
	/// A kill count that is a multiple of this shows the kill counter.
	/// </summary>
	public int kilRate = 5;
	public bool launcherOn;
	/// <summary>
	/// Shells left in the underbarrel launcher, shown in text_launcher; Start gives 5 when the
	/// launcher is enabled.
	/// </summary>
	public int launcherAmmo = 5;
	public TextMesh text_launcher;
	public float launcherPower;
	public AudioSource audio_launch;
	/// <summary>
	/// Counts reloads this round; from the third one, reloading clears the stored bullet choice.
	/// </summary>
	public int reloadCount;
	private bool killCheck;
	/// <summary>
	/// Last head-shot count shown, so the same count does not pop up again.
	/// </summary>
	private int headShotsShown;
	public GameObject[] icon_specialBullet = new GameObject[1];
	private int randomX;
	private int randomY;
	/// <summary>
	/// nextFireG is the time the next bullet may fire and nextFireI the time the grenade cooldown
	/// ends.
	/// </summary>
	private float nextFireG;
	private float nextFireH;
	private float nextFireI;
	private float nextFireJ;
	private float nextFireP;
	public float temp1;
	public float temp2;
	/// <summary>
	/// Enemy animation speed set in Start from the day count, 1 at day 0 and 1.5 at day 100, not
	/// clamped.
	/// </summary>
	public float animSpeed_enemy = 1;
	
	/// <summary>
	/// Looks up the shared managers by scene object name; it runs before Start, which uses all of
	/// them. A missing object makes Find return null and the GetComponent call throw.
	/// </summary>
	void Awake(){
		dataControlS = (dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl));
		soundManagerS = (soundManager)GameObject.Find("sound_group").GetComponent(typeof(soundManager));
		dontDestroyControlS = (dontDestroyControl)GameObject.Find("dontDestroyOBJ").GetComponent(typeof(dontDestroyControl));
		mainHealthBarControlS = (mainHealthBarControl)GameObject.Find("healthBar_trans").GetComponent(typeof(mainHealthBarControl));
		spawn_enemyS = (spawn_enemy)GameObject.Find("pivot_enemyLine").GetComponent(typeof(spawn_enemy));		
		musicControlS = (musicControl)GameObject.Find("bgSound").GetComponent(typeof(musicControl));
	}

	/// <summary>
	/// A coroutine so the mobile branch at its end can wait and re-send the banner hide several
	/// times after setup is done.
	/// </summary>
	IEnumerator Start ()
	{
		selectWeapon = dataControlS.equip;
		
		// Weapons 6, 9, 12 and 15 use the second crosshair; the other crosshair is switched off
		// and the chosen one drives anim_corss on each shot.
		if(selectWeapon == 6 || selectWeapon == 9 || selectWeapon == 12 || selectWeapon == 15)	{
			crossHairs[0].SetActive(false);
			crossHairControlS = (crossHairControl)crossHairs[1].GetComponent(typeof(crossHairControl));
		}
		else
		{
			crossHairs[1].SetActive(false); 
			crossHairControlS = (crossHairControl)crossHairs[0].GetComponent(typeof(crossHairControl));
		}
		
		// Day count to timer: valueConvert gives days/100 and valueConvert2 gives 30 + 60 times
		// that. Day 25 gives 45 s; day 150 gives 120, clamped to 90.
		temp1 = valueConvert(dataControlS.days,0,100);
		temp2 = valueConvert2(temp1,30,90);
		temp2 = Mathf.Clamp(temp2,30,90);
		gameSec = temp2;
		animSpeed_enemy = valueConvert2(temp1,1f,1.5f);
		
		// Fills the Temp fields of dontDestroyControl for this weapon; everything read from them
		// below depends on this call.
		dontDestroyControlS.weaponInfoUpdate(selectWeapon);
		bulletPower = dontDestroyControlS.powerTemp * bulletPowerMult;
		fireRate = dontDestroyControlS.fireRateTemp;
		reloadSec = dontDestroyControlS.reloadSpeedTemp*0.9f;
		if(selectWeapon == 9 || selectWeapon == 15) hitRange = 0;
		else hitRange = dontDestroyControlS.accurTemp;
		
		// Magazine upgrade: the whole-number base clip grows by 15, 30, 55 or 100%, stored back
		// into clipAmmoTemp, which reloading uses. A 30 round clip at level 2 becomes 39.
		int magazineSize = (int)dontDestroyControlS.clipAmmoTemp;
		if(dataControlS.upgrade_magazine == 1) 	dontDestroyControlS.clipAmmoTemp = magazineSize+ magazineSize*0.15f;
		else if(dataControlS.upgrade_magazine == 2) dontDestroyControlS.clipAmmoTemp = magazineSize+ magazineSize*0.3f;
		else if(dataControlS.upgrade_magazine == 3) dontDestroyControlS.clipAmmoTemp = magazineSize+ magazineSize*0.55f;
		else if(dataControlS.upgrade_magazine == 4) dontDestroyControlS.clipAmmoTemp = magazineSize+ magazineSize*1;
		
		// Splits the saved ammo for this weapon into clip and reserve. With 100 saved and a 39
		// clip: clip 39, reserve 61; with 20 saved: clip 20, reserve 0.
		if(dataControlS.wholeAmmo[selectWeapon] > 0)
		{
			if(dataControlS.wholeAmmo[selectWeapon]>=dontDestroyControlS.clipAmmoTemp)
			{	ammo_clip = (int)dontDestroyControlS.clipAmmoTemp; ammo_total = dataControlS.wholeAmmo[selectWeapon]-ammo_clip;}
			else{ ammo_clip = dataControlS.wholeAmmo[selectWeapon]; ammo_total = 0;}
		}
		else{ammo_clip = 0; ammo_total = 0;}
		
		// Runs after the ammo split, so the test weapon still starts with the equipped weapon's
		// ammo.
		if(testWeaponOn){selectWeapon = selectWeapond; dataControlS.upgrade_weapon[selectWeapon] = upgradeLeveld;}
		
		// Prefab name is the weapon name plus "_" plus its upgrade level, loaded from Resources; a
		// name with no asset gives null and Instantiate then throws.
		gunNameTemp = gunName[selectWeapon]+"_"+dataControlS.upgrade_weapon[selectWeapon];
		print("gunNameTemp : "+gunNameTemp);
		gunTemp = (GameObject)Instantiate(Resources.Load(gunNameTemp, typeof(GameObject)), new Vector3(0,0,15.50006f), Quaternion.identity);
		gunTemp.transform.localPosition = new Vector3(0,0,15.50006f);
		// Parenting after placement keeps the prefab's world position under gunGroupPivot.
		gunTemp.transform.parent = gunGroupPivot;
		
		muzzleFlashOBJ = GameObject.Find("muzzleFlashT");
		gunOBJ[0] = GameObject.Find("pan_gun1");	
		
		gunGroup = gunTemp;
		// This Animator is replaced below by the gun prefab's own Animator, which action drives.
		animator_gun = (Animator)GameObject.FindWithTag("gunGroup").gameObject.GetComponent(typeof(Animator));
		gunPositionStart.x = gunOBJ[0].transform.localPosition.x;
		gunPositionStart.y = gunOBJ[0].transform.localPosition.y;
		muzzleFlashOBJ.SetActive(false);
		fireLight.SetActive(false);
		tanpiParticle.emissionRate = 0;
		
		animator_gun = (Animator)gunTemp.GetComponent(typeof(Animator));
		// Power upgrade adds 7% per level. A base of 10 at level 3 becomes 12.1.
		if(dataControlS.upgrade_power == 1)bulletPower = bulletPower + bulletPower*0.07f;
		else if(dataControlS.upgrade_power == 2)bulletPower = bulletPower + bulletPower*0.14f;
		else if(dataControlS.upgrade_power == 3)bulletPower = bulletPower + bulletPower*0.21f;
		else if(dataControlS.upgrade_power == 4)bulletPower = bulletPower + bulletPower*0.28f;
		
		// Stored bullet choice: 1 multiplies power by 1.35, 2 by 1.7, and each shows its icon. The
		// choice is cleared at round end and after the third reload.
		var bulletSelect = PlayerPrefs.GetInt("fjjrllkj_994kdf_9k9ir133");
		if(bulletSelect == 1){
			bulletPower*=1.35f;
			icon_specialBullet[0].SetActive(true);
			icon_specialBullet[1].SetActive(false);
		}
		else if(bulletSelect == 2){
			bulletPower*=1.7f;
			icon_specialBullet[0].SetActive(false);
			icon_specialBullet[1].SetActive(true);
		}
		else {
			icon_specialBullet[0].SetActive(false);
			icon_specialBullet[1].SetActive(false);
		}
		
		// powerTemp keeps the fully upgraded power, which Update restores every frame when no
		// power-up runs.
		powerTemp = bulletPower;
		
		// Fire-rate upgrade cuts the delay by 3% per level. 0.1 s at level 4 becomes 0.088 s.
		if(dataControlS.upgrade_fireRate == 1)fireRate = fireRate-fireRate*0.03f;
		else if(dataControlS.upgrade_fireRate == 2)fireRate = fireRate-fireRate*0.06f;
		else if(dataControlS.upgrade_fireRate == 3)fireRate = fireRate-fireRate*0.09f;
		else if(dataControlS.upgrade_fireRate == 4)fireRate = fireRate-fireRate*0.12f;
		
		muzzleFlashOBJ.SetActive(false);
		fireLight.SetActive(false);
		itemUpdate();
		// An empty start still gets a 10 round clip so the player can shoot.
		if(ammo_clip == 0)ammo_clip = 10;
		// Infinite-bullet upgrade adds 100 to the reserve, and reloading then refills the clip
		// without taking rounds from the reserve.
		if(dataControlS.upgrade_infiniteBullet > 0)
		{
			noReload = true;
			ammo_total=ammo_total +100;
		}
		text_ammo();
		
		// The gun icon and shot sound are indexed by selectWeapon, so icon_guns and gunSounds need
		// an entry for each weapon number.
		icon_gunPan.renderer.material.mainTexture = icon_guns[selectWeapon];
		audio.clip = gunSounds[selectWeapon];
		
		if(SystemInfo.deviceType != DeviceType.Desktop) pcOnly = false;		
		
		// bombermanPower is 1.5 + 18.5 × days/100, clamped to 1.5..100; day 50 gives 10.75.
		// gasTankPower is 8 + 72 × days/100, clamped to 8..100.
		temp1 = valueConvert(dataControlS.days,0,100);
		temp2 = valueConvert2(temp1,1.5f,20f);
		bombermanPower = Mathf.Clamp(temp2,1.5f,100f);
		gasTankPower = Mathf.Clamp(valueConvert2(temp1,8f,80f),8f,100f);
		
		// On the first start at day 0 the tutorial opens and startCheck is saved as 2, so it only
		// opens once; any startCheck other than 1 hides both tutorial groups.
		if(dataControlS.startCheck == 1)
		{			
			if(dataControlS.days== 0)
			{
				dataControlS.startCheckSave_(2);
				tutorialGroup.SetActive(true);
				print("start_________ tutorial");
			}
		}
		else{
			tutorialGroup.SetActive(false);
			tutorialGroup2.SetActive(false);
		}
		
		// Pickup money is 100 + 400 × days/100 and is not clamped; day 50 gives 300, day 200 gives
		// 900.
		itemMoneyValue = (int)valueConvert2(temp1,100,500);
		// Money multiplier by day band; days below 0 fall to the last branch along with days from
		// 100 up.
		if(dataControlS.days > -1 && dataControlS.days < 10) moneyMult = 1; // NORMAL
		else if(dataControlS.days > 9 && dataControlS.days < 20) moneyMult = 1.1f;  // NORMAL
		else if(dataControlS.days > 19 && dataControlS.days < 40) moneyMult = 1.1f; // NORMAL
		else if(dataControlS.days > 39 && dataControlS.days < 60) moneyMult = 1;  //EAZY
		else if(dataControlS.days > 59 && dataControlS.days < 70) moneyMult = 1; // HAD
		else if(dataControlS.days > 69 && dataControlS.days < 80) moneyMult = 1.2f; // CH
		else if(dataControlS.days > 79 && dataControlS.days < 90) moneyMult = 1.4f; // IH
		else if(dataControlS.days > 89 && dataControlS.days < 100) moneyMult = 1.5f; // WAR
		else moneyMult = 1.7f; //NIGHMALE
		
		// Gold pickups give 1 up to day 99 and up to 3 from day 100 (and below day 0), since shot
		// rolls Random.Range(1, goldValue+1).
		if(dataControlS.days > -1 && dataControlS.days < 40) goldValue = 1; // NORMAL
		else if(dataControlS.days > 39 && dataControlS.days < 60) goldValue = 1; //EAZY
		else if(dataControlS.days > 59 && dataControlS.days < 100) goldValue = 1; // HAD
		else goldValue = 3; // CH


		// Shell particle rate from fire delay: (fireRate−0.14)/−0.04, then 4 + 5 times that,
		// clamped at 3. A 0.1 s delay gives 9, 0.14 s gives 4, and 0.2 s works out to −3.5, which
		// becomes 3.
		float tanPiTemp = valueConvert(fireRate,0.14f,0.1f);
		tanPiTemp = valueConvert2(tanPiTemp,4f,9f);
		tanpiSpeed = Mathf.Clamp(tanPiTemp,3f,100f);
		
		if(selectWeapon == 9 || selectWeapon == 15) tanpiSpeed = 0;
		icon_powerUp.SetActive(false);
		
		// Applies the saved postFX setting: 0 turns camera vibration off and shows marker 2, and
		// any other value turns it on and shows marker 4.
		if(dataControlS.postFX == 0)
		{
			puase_menus[2].SetActive(true);
			GameObject.Find("Main Camera").SendMessage("vibrateOnOff",false);
			puase_menus[4].SetActive(false);
		}
		else
		{
			puase_menus[2].SetActive(false);
			GameObject.Find("Main Camera").SendMessage("vibrateOnOff",true);
			puase_menus[4].SetActive(true);
		}
		
		// Weapons 6, 12 and 19 use the second shell texture, which is written onto the shared
		// material.
		if(selectWeapon == 6 || selectWeapon == 12 || selectWeapon == 19) tanpiMat.mainTexture = tanpiTexture[1];
		else tanpiMat.mainTexture = tanpiTexture[0];
		
		if(cursorOnly) Screen.lockCursor = false;
		// When the stored flag is 2, a connect message goes to this object's components, and
		// scores submits through the same flag.
		if(PlayerPrefs.GetInt("diie_cjr_iejj5_fk") == 2) gameObject.SendMessage("connectGooglePlay");
		
		optionCheck_weather();
		
		launcherOn = false;
		buttonEffectObj[5].SetActive(false);
		// Weapons 7, 11 and 13 at upgrade level 4 get the launcher: 5 shells, its button shown,
		// and 9 times the bullet power, including upgrades and the bullet choice.
		if(selectWeapon == 7 || selectWeapon == 11 || selectWeapon == 13) if(dataControlS.upgrade_weapon[selectWeapon] == 4)	{
			launcherOn = true;
			launcherAmmo = 5;
			buttonEffectObj[5].SetActive(true);
			launcherPower = bulletPower*9;
		}
		// Weapons 9 and 15 fire every shot through launchGrenade, so their launcher blast uses
		// plain bullet power.
		if(selectWeapon == 9 || selectWeapon == 15) launcherPower = bulletPower;
		
		// Keeps the counter's normal scale so killTextLogic can pop it and put it back.
		killsCount_size1 = text_killsCount.gameObject.transform.localScale;
		text_killsCount.gameObject.SetActive(false);
		
		// Mobile only: banner handling, the gambling roll, hiding the continue button and making
		// the five splatter materials fully opaque, so splatterMat needs at least five entries.
		if(SystemInfo.deviceType != DeviceType.Desktop)
		{		
			GameObject.Find("adControl").SendMessage("bannerOn");
			if(dataControlS.topBannerOn && PlayerPrefs.GetInt("iiekejfju_e93kfm1") < 1 && dataControlS.days > 2)
			{

			}
			GameObject.Find("adControl").SendMessage("bannerHide");
			
			if(Random.Range(0,100)>70) gamblingStart = true;
			button_tapToContinue.SetActive(false);
			
			
			Color splatterColor = splatterMat[0].color; splatterColor.a = 1; splatterMat[0].color = splatterColor;
			splatterColor = splatterMat[1].color; splatterColor.a = 1; splatterMat[1].color = splatterColor;
			splatterColor = splatterMat[2].color; splatterColor.a = 1; splatterMat[2].color = splatterColor;
			splatterColor = splatterMat[3].color; splatterColor.a = 1; splatterMat[3].color = splatterColor;
			splatterColor = splatterMat[4].color; splatterColor.a = 1; splatterMat[4].color = splatterColor;
			// Sends the banner hide again after 2, 5 and 10 seconds in total.
			yield return new WaitForSeconds(2f);
			GameObject.Find("adControl").SendMessage("bannerHide");
			GameObject.Find("adControl").SendMessage("bannerHide");
			yield return new WaitForSeconds(3f);
			GameObject.Find("adControl").SendMessage("bannerHide");
			GameObject.Find("adControl").SendMessage("bannerHide");
			yield return new WaitForSeconds(5f);
			GameObject.Find("adControl").SendMessage("bannerHide");
			GameObject.Find("adControl").SendMessage("bannerHide");
		}
	}
		
	/// <summary>
	/// Refreshes the health kit and grenade counts from dataControl; each method that changes them
	/// calls it.
	/// </summary>
	public virtual void itemUpdate(){//HEALTHKIT,GRENADE
		text_healthKit.text = dataControlS.healthKit.ToString("N0"); 
		text_grenade.text = dataControlS.grenade.ToString("N0"); 
	}
	
	/// <summary>
	/// Update only calls this outside boss fights. While time remains and the game is not paused it
	/// counts down and shows "00:" plus one decimal, so 45.3 s reads "00:45.3".
	/// </summary>
	public virtual void gameTime(){
		if(gameSec > 0)
		{
			if(!pauseCheck)
			{
				gameSec -= Time.deltaTime;
				text_gameTime.text = "00:"+gameSec.ToString("N1");
			}
		}
		else
		{		
			// At zero, day 0 ends the round through clearLogic; it sets gameOverCheck before its
			// first wait, so it starts only once. On later days rush mode starts once, guarded by
			// rushOn.
			if(!gameOverCheck){
				if(dataControlS.days<1) 
				{
					StartCoroutine(clearLogic(0,1));
				}// TUTORIAL
				else
				{
					if(!spawn_enemyS.rushOn)// Rush Mode 
					{
						// When startCheck is 3, the rush tutorial shows and startCheck is saved as
						// 4 instead; if startCheck has moved on, the rush can start on a later
						// frame.
						if(dataControlS.startCheck == 3)
						{
							tutorialGroup2.SetActive(true);
							dataControlS.startCheckSave_(4);
						}
						else
						{
						delEnemy();
						spawn_enemyS.text_alert.gameObject.SetActive(true);
						spawn_enemyS.rushOn = true;
						spawn_enemyS.enemyOn = false;
						tensionOBJ[0].SetActive(true);				
						tensionOBJ[1].SetActive(true);
						musicControlS.rushMusic();
						spawn_enemyS.rushEnemyLine();
						// Rush mode makes special enemies spawn at 0.7 of the previous interval.
						spawn_enemyS.spawnRate_special = spawn_enemyS.spawnRate_special*0.7f;
						}
					}
				}
			}
		}			
	}
	
	/// <summary>
	/// Shows the interstitial on day 1 and on every day after that divisible by 3 (3, 6, 9 …), only
	/// while the stored flag is below 1.
	/// </summary>
	public virtual void popUpAds(){
		if(dataControlS.days == 1) 
		{
			if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") < 1) GameObject.Find("Chartboost").SendMessage("chartPopUp");
		}
		else{
			if(dataControlS.days > 1)
			{
				if(dataControlS.days%3 == 0)
				{
					if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") < 1) GameObject.Find("Chartboost").SendMessage("chartPopUp");
				}
			}
		}
	}
	
	/// <summary>
	/// roundType (0 a day round, 1 a boss round) picks the rank thresholds and the reward formula,
	/// and rewardMult scales only the boss-round reward. Order: base, cash upgrade, rank and day
	/// multipliers, then the cap.
	/// </summary>
	public virtual IEnumerator clearLogic(int roundType,int rewardMult){
		// Multipliers for ranks A to F, picked from the number of hits the player took.
		float rankMultA = 1.3f,rankMultB = 1.2f,rankMultC = 1.1f,rankMultE = 0.9f,rankMultF = 0.8f,rankMultD = 1f;
		
		Screen.lockCursor = false;
		button_tapToContinue.SetActive(false);
		
		((cryControl2)GameObject.Find("cryManager").GetComponent(typeof(cryControl2))).crySoundOn = false;
		// Time.timeScale goes back to 1 in case the round ended while paused, so the coroutine
		// waits below still run.
		popUpAds();
		Time.timeScale = 1;
		
		musicControlS.musicOff();
		gameSec = 0;
		if(SystemInfo.deviceType != DeviceType.Desktop)
		{		
			if(dataControlS.smartBannerOn)GameObject.Find("adControl").SendMessage("bannerShow");
			if(dataControlS.topBannerOn)
			{
				
			}
		}
		print("clearLogic");
		tanpiParticle.emissionRate = 0;
		spawn_enemyS.enemyOn = false;
		delEnemy();
		// XP is granted only below level 21. Random.Range with ints leaves out the upper bound, so
		// the base roll is 30 to 49, and each doubleXP level raises the range.
		if(dataControlS.level < 21)
		{
			if(dataControlS.upgrade_doubleXP == 0)
			{
				dataControlS.save_xp(Random.Range(30,50) );
			}
			else if(dataControlS.upgrade_doubleXP == 1)
			{
				dataControlS.save_xp(Random.Range(45,70) );
			}
			else if(dataControlS.upgrade_doubleXP == 2)
			{
				dataControlS.save_xp(Random.Range(70,90) );
			}
			else if(dataControlS.upgrade_doubleXP == 3)
			{
				dataControlS.save_xp(Random.Range(90,120) );
			}
			else if(dataControlS.upgrade_doubleXP == 4)
			{
				dataControlS.save_xp(Random.Range(120,150) );
			}
			// When XP reaches the threshold for the current level, save_level(1) runs and the
			// excess is kept. With a threshold of 200 and xp 230, the level moves on and xp
			// becomes 30, since the threshold is read at the new level minus one.
			if(dataControlS.xp >= dataControlS.level_xp[dataControlS.level])
			{
				dataControlS.save_level(1);
				var xpTemps = (int)(dataControlS.xp-dataControlS.level_xp[(dataControlS.level)-1]);
				dataControlS.reset_xp();
				dataControlS.save_xp(xpTemps);
	
			}
		}
		text_kills.text = kills.ToString("N0");
		text_headShots.text = headShots.ToString("N0");
		if(dataControlS.level < 21) text_lv.text = dataControlS.xp.ToString("N0")+"/"+dataControlS.level_xp[dataControlS.level].ToString("N0")+"      "+dataControlS.level.ToString("N0");
		else text_lv.text = dataControlS.level.ToString("N0");
		
		moneyPlus_ = 1;
		string rankTemp=null;
		
		if(roundType == 0)
		{
			// Day rounds: 0–2 hits give A, 3–4 B, 5–6 C, 7–8 D, 9–10 E, and anything else,
			// including negative counts, F.
			if(mainHealthBarControlS.hitCount > -1 && mainHealthBarControlS.hitCount < 3)   {moneyPlus_ = rankMultA; rankTemp = "A";} // Armor A
			else if(mainHealthBarControlS.hitCount > 2 && mainHealthBarControlS.hitCount < 5) {moneyPlus_ = rankMultB;rankTemp = "B";} //Armor B
			else if(mainHealthBarControlS.hitCount > 4 && mainHealthBarControlS.hitCount < 7) {moneyPlus_ = rankMultC;rankTemp = "C";} //Armor C
			else if(mainHealthBarControlS.hitCount > 6 && mainHealthBarControlS.hitCount < 9) {moneyPlus_ = rankMultD;rankTemp = "D";} // Armor D
			else if(mainHealthBarControlS.hitCount > 8 && mainHealthBarControlS.hitCount < 11) {moneyPlus_ = rankMultE;rankTemp = "E";} // armor E
			else {moneyPlus_ = rankMultF;rankTemp = "F";} // armor F
			
			
			text_bonus.text = "$"+incom_money;
			// Day base reward is 40 per kill ±10%: 25 kills give 900 to 1100.
			rewards = (int)(kills*40*Random.Range(0.9f,1.1f)); 
		}
		else if(roundType == 1)
		{
			// Boss rounds allow more hits per rank: 0–5 A, 6–9 B, 10–14 C, 15–19 D, 20–24 E.
			if(mainHealthBarControlS.hitCount > -1 && mainHealthBarControlS.hitCount < 6)   {moneyPlus_ = rankMultA; rankTemp = "A";} // Armor A
			else if(mainHealthBarControlS.hitCount > 5 && mainHealthBarControlS.hitCount < 10) {moneyPlus_ = rankMultB;rankTemp = "B";} //Armor B
			else if(mainHealthBarControlS.hitCount > 9 && mainHealthBarControlS.hitCount < 15) {moneyPlus_ = rankMultC;rankTemp = "C";} //Armor C
			else if(mainHealthBarControlS.hitCount > 14 && mainHealthBarControlS.hitCount < 20) {moneyPlus_ = rankMultD;rankTemp = "D";} // Armor D
			else if(mainHealthBarControlS.hitCount > 19 && mainHealthBarControlS.hitCount < 25) {moneyPlus_ = rankMultE;rankTemp = "E";} // armor E
			else {moneyPlus_ = rankMultF;rankTemp = "F";} // armor F

			text_bonus.text = "$"+incom_money;
			// Example: 30 kills with rewardMult 1 gives 50 times 40, so 1800 to 2200 before upgrades.
			rewards = (int)((20+kills)*40*Random.Range(0.9f,1.1f)*rewardMult); 
		}
		
		rankOBJ.text = rankTemp;
				
		if(roundType == 0)
		{
			// Cash upgrade for day rounds: ×1.5, ×2, ×3.5 or ×5 by level; boss rounds use the
			// smaller ×1.4, ×1.7, ×2.5 or ×3.5.
			if(dataControlS.upgrade_doubleCash == 1)rewards = (int)(rewards*1.5f);
			else if(dataControlS.upgrade_doubleCash == 2)rewards = rewards*2;
			else if(dataControlS.upgrade_doubleCash == 3)rewards = (int)(rewards*3.5f);
			else if(dataControlS.upgrade_doubleCash == 4)rewards = rewards*5;
		}
		else if(roundType == 1)
		{
			if(dataControlS.upgrade_doubleCash == 1)rewards = (int)(rewards*1.4f);
			else if(dataControlS.upgrade_doubleCash == 2)rewards = (int)(rewards*1.7f);
			else if(dataControlS.upgrade_doubleCash == 3)rewards = (int)(rewards*2.5f);
			else if(dataControlS.upgrade_doubleCash == 4)rewards = (int)(rewards*3.5f);
		}
		// Rank and day multipliers come last. 1000 base with cash level 2 (2000), rank B (1.2) and
		// moneyMult 1.1 gives 2640.
		rewards = (int)(rewards*moneyPlus_*moneyMult);
		
		// Any reward above 90000 is replaced by a roll from 80000 to 89999.
		if(rewards > 90000) rewards = Random.Range(80000,90000);
		
		// Pickup money is added after the cap, so it is neither multiplied nor capped.
		text_reward.text = "$"+(rewards+incom_money).ToString("N0");
		dataControlS.save_money(rewards+incom_money);
		dataControlS.save_ammo2(selectWeapon,ammo_total+ammo_clip);
		
		// A mission round bumps the stored mission counter and pays the mission gold; otherwise
		// the current map is marked cleared and the day advances.
		if(dontDestroyControl.missionOn)
		{
			int missionNumber = PlayerPrefs.GetInt("fjjr__94i9jj_9_99ir133");
			PlayerPrefs.SetInt("fjjr__94i9jj_9_99ir133",missionNumber+1);
			dataControlS.save_gold(dontDestroyControl.missionReward);
		}
		else
		{
			dataControlS.save_mapClear(dontDestroyControl.currentMap-1,1);
			dataControlS.save_days(1);
		}
		
		popUp_clear.SetActive(true);
		gameOverCheck = true;
		scores(1);
		// Clears the stored bullet choice, so a special bullet lasts a single round.
		if(PlayerPrefs.GetInt("fjjrllkj_994kdf_9k9ir133")>0) PlayerPrefs.SetInt("fjjrllkj_994kdf_9k9ir133",0);
		// Saves the current armor value for the next round.
		PlayerPrefs.SetFloat("kdjde_ieiidjfu499if",mainHealthBarControlS.armorValue);
		
		yield return new WaitForSeconds(0.7f);
		rateIt_scene();
		yield return new WaitForSeconds(0.9f);
		button_tapToContinue.SetActive(true);
	}	
	
	/// <summary>
	/// Score is 60% of the reward (pickup money not included) times factor, truncated twice, then
	/// added to the saved total. A reward of 2640 gives 1584 on a win and 792 on a loss at factor
	/// 0.5.
	/// </summary>
	public virtual void scores(float factor){
		score = (int)(rewards*0.6f);
		score = (int)(score*factor);
		dataControlS.scoreSave_(dataControlS.score+score);
		if(PlayerPrefs.GetInt("diie_cjr_iejj5_fk") == 2) gameObject.SendMessage("submitScore_",dataControlS.score);
	}
	
	/// <summary>
	/// Offers the rating dialog on set days with a 49 in 100 chance, since Random.Range(0,100)
	/// above 50 leaves 51 to 99. Showing it saves rateCheck and clears rateLaterCheck, and a missed
	/// roll sets rateLaterCheck to 1.
	/// </summary>
	public virtual void rateIt_scene()
	{
		int days = 0;
		if(dataControlS.rateCheck == 0)
		{
			days = dataControlS.days;
			if(days > 4 && days < 15)
			{
				// With rateCheck 0, days 5 and 10 qualify; the else below belongs to the random
				// test, so rateLaterCheck is set only on those days.
				if(days%5 == 0) if(Random.Range(0,100)>50) 
				{
					gameObject.SendMessage("RateDialogPopUp");
					dataControlS.rateSave(1);
					dataControl.rateLaterCheck = 0;
					print("dataControlS.rateCheck : "+dataControlS.rateCheck);
				}
				else dataControl.rateLaterCheck = 1;
			}
			else if(days > 14 && days < 300)
			{
				// From day 15 to 299, days where days+1 divides by 4 qualify: 15, 19, 23 and so
				// on.
				if((days+1)%4 == 0) 
				{						
					if(Random.Range(0,100)>50) 
					{
						gameObject.SendMessage("RateDialogPopUp");
						dataControlS.rateSave(1);
						dataControl.rateLaterCheck = 0;
						print("dataControlS.rateCheck : "+dataControlS.rateCheck);
					}
					else dataControl.rateLaterCheck = 1;
				}
			}
		}
		else if(dataControlS.rateCheck == 10)
		{
			days = dataControlS.days;
			// With rateCheck 10, days above 35 where days+1 divides by 10 qualify: 39, 49 and so
			// on.
			if(days > 35){
				if((days+1)%10 == 0) 
				{
					if(Random.Range(0,100)>50) 
					{
						gameObject.SendMessage("RateDialogPopUp");
						dataControlS.rateSave(1);
						dataControl.rateLaterCheck = 0;
						print("dataControlS.rateCheck : "+dataControlS.rateCheck);
					}
					else dataControl.rateLaterCheck = 1;
				}
			}
		}
	}
	
	/// <summary>
	/// Death with a chance to continue: damage and spawning stop, the retry menu opens with a 6
	/// count on retryControl and the gold balance, and pauseCheck halts the timer and firing.
	/// Time.timeScale is left as it is.
	/// </summary>
	public virtual void clearLogic_retry(){
		Screen.lockCursor = false;
		mainHealthBarControlS.damageOn = false;
		tanpiParticle.emissionRate = 0;
		spawn_enemyS.enemyOn = false;
		menu_retry[0].SetActive(true);
		((retryControl)menu_retry[0].GetComponent(typeof(retryControl))).sec = 6;
		((TextMesh)menu_retry[1].GetComponent(typeof(TextMesh))).text = dataControlS.gold.ToString("N0");
		pauseCheck = true;
		
		GameObject.Find("Main Camera").SendMessage("vibrateOnOff",false);
		print("retry");
	}
	
	/// <summary>
	/// Starts clearLogic_dead as a coroutine; calling an iterator method without StartCoroutine
	/// would run none of its body.
	/// </summary>
	public virtual void clearLogic_deadPass(){
		StartCoroutine(clearLogic_dead());
	}
	
	/// <summary>
	/// Lost round: like clearLogic but with XP only, a reward of 20 per kill, a 0.3 money
	/// multiplier, no day advance, and a random E or F rank.
	/// </summary>
	public virtual IEnumerator clearLogic_dead(){
		Screen.lockCursor = false;
		button_tapToContinue.SetActive(false);
		popUpAds();
		// The cut is applied to the field, so it also applies to anything that reads moneyMult
		// afterwards.
		moneyMult = moneyMult*0.3f;
		Time.timeScale = 1;
		musicControlS.musicOff();
		
		if(SystemInfo.deviceType != DeviceType.Desktop)
		{		
			if(dataControlS.smartBannerOn) 
			{
				if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") < 1) GameObject.Find("adControl").SendMessage("bannerShow");
				else {
					GameObject.Find("adControl").SendMessage("bannerShow");
					adSelect = 0;
				}
			}
			if(dataControlS.topBannerOn)
			{
				
			}
		}
		
		tanpiParticle.emissionRate = 0;
		gameOverCheck = true;
		gameSec = 0;
		spawn_enemyS.enemyOn = false;
		spawn_enemyS.rushCheck = false;
		delEnemy();
		gunGroup.SetActive(false);
		
		if(dataControlS.level < 21)
		{
			if(dataControlS.upgrade_doubleXP == 0)
			{
				dataControlS.save_xp(Random.Range(30,50) );
			}
			else if(dataControlS.upgrade_doubleXP == 1)
			{
				dataControlS.save_xp(Random.Range(45,70) );
			}
			else if(dataControlS.upgrade_doubleXP == 2)
			{
				dataControlS.save_xp(Random.Range(70,90) );
			}
			else if(dataControlS.upgrade_doubleXP == 3)
			{
				dataControlS.save_xp(Random.Range(90,120) );
			}
			else if(dataControlS.upgrade_doubleXP == 4)
			{
				dataControlS.save_xp(Random.Range(120,150) );
			}
			if(dataControlS.xp >= dataControlS.level_xp[dataControlS.level])
			{
				
				dataControlS.save_level(1);
				var xpTemps = (int)(dataControlS.xp-dataControlS.level_xp[(dataControlS.level)-1]);
				dataControlS.reset_xp();
				dataControlS.save_xp(xpTemps);
			
			}
		}
		text_kills.text = kills.ToString("N0");
		text_headShots.text = headShots.ToString("N0");
		if(dataControlS.level < 21) text_lv.text = dataControlS.xp.ToString("N0")+"/"+dataControlS.level_xp[dataControlS.level].ToString("N0")+"      "+dataControlS.level.ToString("N0");
		else text_lv.text = dataControlS.level.ToString("N0");
		text_bonus.text = "$"+incom_money;
		rewards = kills*20;
		// Cash upgrade on a loss: ×1.2, ×1.5, ×2 or ×3 by level.
		if(dataControlS.upgrade_doubleCash == 1)rewards = (int)(rewards*1.2f);
		else if(dataControlS.upgrade_doubleCash == 2)rewards = (int)(rewards*1.5f);
		else if(dataControlS.upgrade_doubleCash == 3)rewards = rewards*2;
		else if(dataControlS.upgrade_doubleCash == 4)rewards = rewards*3;
		
		rewards = (int)(rewards*moneyMult);
		if(rewards > 90000) rewards = Random.Range(80000,90000);
		
		text_reward.text = "$"+(rewards+incom_money).ToString("N0");
		
		if(Random.Range(0,100) > 50) rankOBJ.text = "E";
		else rankOBJ.text = "F";
		
		// Under 10 kills only 30% of reward plus pickup money is saved, though the screen shows
		// the full sum. 8 kills at cash level 2: 160 × 1.5 = 240, times 0.3 for moneyMult 1 gives
		// 72, and 30% of 72 + pickups is saved.
		if(kills<10) dataControlS.save_money((int)((rewards+incom_money)*0.3f));
		else dataControlS.save_money(rewards+incom_money);
		dataControlS.save_ammo2(selectWeapon,ammo_total+ammo_clip);
		popUp_clear.SetActive(true);
		
		
		successText.text = "MISSION FAILED";
		scores(0.5f);
		if(PlayerPrefs.GetInt("fjjrllkj_994kdf_9k9ir133")>0) PlayerPrefs.SetInt("fjjrllkj_994kdf_9k9ir133",0);
		PlayerPrefs.SetFloat("kdjde_ieiidjfu499if",mainHealthBarControlS.armorValue);
		
		yield return new WaitForSeconds(1.5f);
		button_tapToContinue.SetActive(true);
		
		if(SystemInfo.deviceType != DeviceType.Desktop) pcOnly = false;
	}
	
	
	public virtual void Update ()
	{
		// times and the timer both follow scaled time, so they stop while Time.timeScale is 0.
		times += Time.deltaTime;
		
		// A power-up raises power by 30% over powerTemp until powerUpSec runs out; launcherPower
		// was fixed in Start and is not raised.
		if(powerUpSec > 0)
		{
			bulletPower = powerTemp*1.3f;
			powerUpSec -= Time.deltaTime;
			icon_powerUp.SetActive(true);
		}
		else 
		{
			bulletPower = powerTemp;
			icon_powerUp.SetActive(false);
		}
		
		if(Time.time>nextFireI)icon_xBomb.SetActive(false);
		else icon_xBomb.SetActive(true);
		
		if(!dontDestroyControl.bossOn) gameTime();
		
		if(pcOnly)
		{
			
			// Holding the mouse fires; a space press sets the trigger and it stays set until the
			// space key or the mouse button is released.
			if(Input.GetMouseButton(0) || Input.GetKeyDown("space")) triggerOn = true;
			else if(Input.GetMouseButtonUp( 0 )  || Input.GetKeyUp("space")) 
			{
	 			triggerOn = false;
	 			muzzleFlashOBJ.SetActive(false);
				fireLight.SetActive(false);
				tanpiParticle.emissionRate = 0;
			}
			
			// Right click or r reloads only while not paused, so r can resume the game in the
			// pause block below.
			if((Input.GetMouseButtonDown( 1 ) || Input.GetKeyDown("r")) && !pauseCheck) 
			{
				reload_logic();
	 			tanpiParticle.emissionRate = 0;
	 			StartCoroutine(buttonLogic(0));
			}
			else if(Input.GetKeyDown("a")) 
			{
	 			buyAmmo_logic();
	 			StartCoroutine(buttonLogic(3));
			}
			
			else if(Input.GetKeyDown("b")) 
			{
	 			throwGrenade();
	 			StartCoroutine(buttonLogic(1));
			}
			
			else if(Input.GetKeyDown("h")) 
			{
	 			useFirstAidKit();
	 			StartCoroutine(buttonLogic(2));
			}
			
			else if(Input.GetKeyDown("l")) 
			{
	 			if(launcherOn)if(launcherAmmo>0)
	 			{
		 			StartCoroutine(launchGrenade_2());
		 			launcherAmmo--;
		 			text_launcher.text = launcherAmmo.ToString("N0");
	 			}
			}
			
			else if(Input.GetKeyDown("p")) 
			{
	 			pauseMenu(true);
	 			StartCoroutine(buttonLogic(4));
			}
			else if(Input.GetKeyDown("s") && !pauseCheck) 
			{
				Time.timeScale = 1;
				spawn_enemyS.popUp_tutorial_boss.SetActive(false);
			}
			else if(Input.GetKeyDown("t") && !pauseCheck) 
			{
				Time.timeScale = 1;
				spawn_enemyS.popUp_tutorial_boss.SetActive(false);
				spawn_enemyS.pupUp_tutorial_enemy.SetActive(false);
				tutorialGroup2.SetActive(false);
			}

			
			// Find only returns active objects, so these keys work only while the retry menu is
			// shown.
			if(GameObject.Find("menu_retry"))
			{
				if(Input.GetKeyDown("y"))
				{
					
					StartCoroutine(yes_retry());
				}
				else if(Input.GetKeyDown("n"))
				{
					
					no_retry();
				}
				else if(Input.GetKeyDown("e"))
				{
					if(GameObject.Find("purchase_goldManager")) GameObject.Find("Main Camera").SendMessage("adShow");
					else GameObject.Find("Main Camera").SendMessage("adShow");
					
				}
				else if(Input.GetKeyDown("l"))
				{
					// l toggles between the purchase pop-up and the shop list, giving the retry
					// countdown 9 when the list opens and 7 when it closes; the list is moved back
					// to y −7.6 on close.
					if(!GameObject.Find("shop_list"))
					{
	
						popUpPurchase.SetActive(false);
						PopUpShopList.SetActive(true);
						((retryControl)menu_retry[0].GetComponent(typeof(retryControl))).sec = 9;
					}
					else
					{
						popUpPurchase.SetActive(true);
						PopUpShopList.SetActive(false);
						var listPosition = PopUpShopList.transform.localPosition;
						listPosition.y = -7.6f;
						PopUpShopList.transform.localPosition = listPosition;
						((retryControl)menu_retry[0].GetComponent(typeof(retryControl))).sec = 7;
					}
				}
			}
			
			if(pauseCheck)
			{
				if(Input.GetKeyDown("q"))
				{
					quitGame();
					
				}
				else if(Input.GetKeyDown("s"))
				{
					soundOnOff();
				}
				else if(Input.GetKeyDown("m"))
				{
					musicOnOff();
				}
				else if(Input.GetKeyDown("f"))
				{
					fxOnOff();
				}
				else if(Input.GetKeyDown("v"))
				{
					postFXOnOff();
				}
				else if(Input.GetKeyDown("r"))
				{
					resumeGame();
				}
				else if(Input.GetKeyDown("e"))
				{
					if(GameObject.Find("purchase_goldManager")) GameObject.Find("Main Camera").SendMessage("adShow");
					else GameObject.Find("Main Camera").SendMessage("adShow");
					
				}
			}
			
			// After the round ends, space quits to endScene and g opens the gift.
			if(gameOverCheck)
			{
				if(Input.GetKeyDown("space"))
				{
					quitGame();
					print("quit");
				}
				else if(Input.GetKeyDown("f"))
				{
					Application.OpenURL("https://social.example/pages/studio-page");
					StartCoroutine(((earnControl)GameObject.Find("earnManager").GetComponent(typeof(earnControl))).earn_faceBook());
				}
				else if(Input.GetKeyDown("g"))
				{
					if(GameObject.Find("text_freeGift"))GameObject.Find("text_freeGift").SetActive(false);
					else if(GameObject.Find("text_freeGift2")) GameObject.Find("text_freeGift2").SetActive(false);
					giftOBJ.SetActive(true);
					giftOBJ.transform.localPosition = giftPivot.localPosition;
				}
				else if(Input.GetKeyDown("e"))
				{
					if(GameObject.Find("purchase_goldManager")) GameObject.Find("Main Camera").SendMessage("adShow");
					else GameObject.Find("Main Camera").SendMessage("adShow");
					
				}
			}
			
		}
		else{
			// Touch input uses only Began and Ended phases. Began on button_shoot sets the
			// trigger, and every other button acts on Ended, where the finger lifts, after a 500
			// unit raycast from that point.
			for (var i = 0; i < Input.touchCount; i ++) 
			{  
		    	if (Input.GetTouch (i).phase == TouchPhase.Began) 
		    	{
		      		ray = Camera.main.ScreenPointToRay (Input.GetTouch (i).position);            
		      		if (Physics.Raycast(ray, out hit,500f))
		        	{
		        		if(hit.collider.name == "button_shoot")
		        		{			        
		        			triggerOn = true;            
		        		}
		      		} 
		   		} 
		   		else if (Input.GetTouch (i).phase == TouchPhase.Ended) 
		   		{  
		      		ray = Camera.main.ScreenPointToRay (Input.GetTouch (i).position);            
		      		if (Physics.Raycast(ray, out hit,500f))
		        	{
		        		// The trigger is cleared only when the lift lands on button_shoot,
		        		// button_reload or the rush tutorial's OK button.
		        		if(hit.collider.name == "button_shoot")
		        		{
		         			triggerOn = false;
		         			muzzleFlashOBJ.SetActive(false);
							fireLight.SetActive(false);
		         			
		        		}		        		
		        		else if(hit.collider.name == "button_reload")
		        		{
		        			triggerOn = false;
		        			muzzleFlashOBJ.SetActive(false);
		         			fireLight.SetActive(false);
		        			tanpiParticle.emissionRate = 0;
		        			icon_reload.SetActive(true);
		        			((spritePlay)icon_reload.GetComponent(typeof(spritePlay))).playSprite("reload", 2.5f-reloadSec);
		        			
		        			reload_logic();
		        			
		        			StartCoroutine(buttonLogic(0));
		        		}		        		
		        		else if(hit.collider.name == "button_buyAmmo")
		        		{
		        			buyAmmo_logic();
		        			StartCoroutine(buttonLogic(3));
		        		}
		        		else if(hit.collider.name == "button_grenade")
		        		{
		        			throwGrenade();
		        			StartCoroutine(buttonLogic(1));
		        		}
		        		else if(hit.collider.name == "button_firstAidKit")
		        		{
		        			useFirstAidKit();
		        			StartCoroutine(buttonLogic(2));
		        		}		        		
		        		else if(hit.collider.name == "button_pause")
		        		{
		        			// Before day 10 and while the stored flag is below 1, the first pause
		        			// of the session shows an interstitial; battlePopUpCheck_pause_before
		        			// keeps it to once.
		        			if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") < 1 && dataControlS.days < 10)
							if(!dontDestroyControlS.battlePopUpCheck_pause_before)
							{
								dontDestroyControlS.battlePopUpCheck_pause_before = true;
								GameObject.Find("Chartboost").SendMessage("chartPopUp");
							}
		        			
		        			pauseMenu(true);
		        			StartCoroutine(buttonLogic(4));		        			
		        		}
		        		else if(hit.collider.name == "no_banner")
		        		{
		        			popUpNoBanner();
		        		}
		        		else if(hit.collider.name == "button_close_popUp_noAds")
		        		{
		        			popUpNoBannerClose();
		        		}
		        		else if(hit.collider.name == "button_buyNoAds")
		        		{
		        			noBannerLogic();
		        		}
		        		else if(hit.collider.name == "text_buyGold_155")
		        		{
		        			buyGold_155();
		        		}
		        		else if(hit.collider.name == "text_buyGold_375")
		        		{
		        			buyGold_375();
		        		}
		        		else if(hit.collider.name == "text_buyGold_1500")
		        		{
		        			buyGold_1500();
		        		}
		        		else if(hit.collider.name == "text_buyGold_3125")
		        		{
		        			buyGold_3125();
		        		}
		        		
		        		else if(hit.collider.name == "button_shopList")
		        		{
		        			popUpPurchase.SetActive(false);
		        			PopUpShopList.SetActive(true);
		        			((retryControl)menu_retry[0].GetComponent(typeof(retryControl))).sec = 9;
		        		}
		        		else if(hit.collider.name == "button_shopList_back")
		        		{
		        			popUpPurchase.SetActive(true);
		        			PopUpShopList.SetActive(false);
		        			var listPosition = PopUpShopList.transform.localPosition;
		        			listPosition.y = -7.6f;
		        			PopUpShopList.transform.localPosition = listPosition;
		        			((retryControl)menu_retry[0].GetComponent(typeof(retryControl))).sec = 7;
		        		}
		        		else if(hit.collider.name == "tutorial_tap")
					    {
							Time.timeScale = 1;
							tutorialOBJ[0].SetActive(false);
					    }		        		
		        		else if(hit.collider.name == "button_yes_retry")
		        		{		        			
		        			StartCoroutine(yes_retry());		        			
		        		}
		        		else if(hit.collider.name == "button_no_retry")
		        		{		        			
		        			no_retry();		        			
		        		}
		        		else if(hit.collider.name == "button_quit")
		        		{
		        			popUpQuit.SetActive(true);
		        		}
		        		else if(hit.collider.name == "button_quit_yes")
		        		{
		        			quitGame();
		        		}
		        		else if(hit.collider.name == "button_quit_no")
		        		{
		        			popUpQuit.SetActive(false);
		        		}
		        		else if(hit.collider.name == "button_sound")
		        		{
		        			soundOnOff();
		        		}
		        		else if(hit.collider.name == "button_music")
		        		{
		        			musicOnOff();
		        		}
		        		else if(hit.collider.name == "button_vibrate")
		        		{
		        			postFXOnOff();
		        		}
		        		else if(hit.collider.name == "button_fx")
		        		{
		        			fxOnOff();
		        		}
		        		else if(hit.collider.name == "button_resume")
		        		{
		        			((sliderControl)GameObject.Find("menu_pause").GetComponent(typeof(sliderControl))).saveValue();
		        			resumeGame();
		        		}		        		
		        		else if(hit.collider.name == "tapToContinue")
		        		{
		        			quitGame();
		        		}
		        		else if(hit.collider.name == "button_contactUs")
		        		{
		        			Application.OpenURL("mailto:support@studio.example");
		        		}
		        		else if(hit.collider.name == "text_freeGift")
		        		{
		        			GameObject.Find("text_freeGift").collider.enabled = false;
		        			giftOBJ.SetActive(true);
		        		}
		        		else if(hit.collider.name == "text_freeGift2")
		        		{
		        			GameObject.Find("text_freeGift2").collider.enabled = false;
		        			giftOBJ.SetActive(true);
		        		}
		        		else if(hit.collider.name == "icon_facebook")
		        		{
		        			StartCoroutine(((earnControl)GameObject.Find("earnManager").GetComponent(typeof(earnControl))).earn_faceBook());
		        			Application.OpenURL("https://social.example/pages/studio-page");
		        			
		        		}
		        		else if(hit.collider.name == "button_earnGoldVideo")
		        		{
		        			GameObject.Find("Main Camera").SendMessage("adShow");
		        		}
		        		else if(hit.collider.name == "button_earnGold_purchase")
		        		{
		        			GameObject.Find("Main Camera").SendMessage("adShow");
		        			print("earnGold Purchase");
		        		}		        		
		        		else if(hit.collider.name == "button_rank")
		        		{
		        			gameObject.SendMessage("showLeaderBoard_");
		        		}
		        		else if(hit.collider.name == "button_rateIt")
		        		{
		        			popUp_rateIt.SetActive(false);
		        			Application.OpenURL("market://details?id=YOUR_APP_ID");
		        			// Passes −10 to rateSave once the player has chosen to rate.
		        			dataControlS.rateSave(-10);
		        		}
		        		else if(hit.collider.name == "button_close_popUp_rate")
		        		{
		        			popUp_rateIt.SetActive(false);
		        		}
		        		else if(hit.collider.name == "button_ok_tutorial_boss")
				        {
							Time.timeScale = 1;
							spawn_enemyS.popUp_tutorial_boss.SetActive(false);
				        }
				        else if(hit.collider.name == "button_ok_tutorial_enemy")
				        {
				        	// The enemy tutorial only restarts time when no boss tutorial pop-up
				        	// is still open.
				        	if(!GameObject.Find("popUp_tutorial_boss")) Time.timeScale = 1;
							spawn_enemyS.pupUp_tutorial_enemy.SetActive(false);
				        }
				        else if(hit.collider.name == "button_ok_tutorial2_rush")
				        {
							Time.timeScale = 1;
							tutorialGroup2.SetActive(false);
							triggerOn = false;
				        }
				        else if(hit.collider.name == "button_launchGrenade")
				        {
				 			if(launcherAmmo>0)
				 			{
					 			StartCoroutine(launchGrenade_2());
					 			launcherAmmo--;
					 			text_launcher.text = launcherAmmo.ToString("N0");
				 			}
				        }				        
		        	}
		   		}
			}
		}
		
		// Firing needs ammo in the clip, the trigger held, the gun idle and the round running.
		// Shots come at most once per fireRate seconds, and each one spends a round whether or not
		// its ray hits.
		if(!pauseCheck)
		{
			if (ammo_clip > 0)
			{
				if(triggerOn && typeItem_ == types_.idle  && !gameOverCheck)
				{
					tanpiParticle.emissionRate = tanpiSpeed;
					if(Time.time>nextFireG)
					{
						nextFireG = Time.time+ fireRate;
						ammo_clip--;
						text_ammo();
						// Weapons 9 and 15 fire launcher blasts, and weapons 6, 12 and 19 fire 8
						// rays per shot. Every ray that hits calls shot, which re-rolls the spread
						// on rayCastGunTip before the next ray.
						if(selectWeapon == 9 || selectWeapon == 15) launchGrenade();
						else if(selectWeapon == 6 || selectWeapon == 12 || selectWeapon == 19)
						{
							audio.Play ();
		 					muzzleFlashOBJ.SetActive(true);
							fireLight.SetActive(true);
							muzzleFlashD();
							crossHairControlS.anim_corss();
							
							for(var i=0;i<8;i++)
							{
								fwd = pivotFire.TransformDirection (Vector3.forward);
								if (Physics.Raycast(pivotFire.position, fwd, out hit, 100))
								{
									
									shot();
								}
							}
						}
						else{
							// For other weapons, sound, flash, recoil and crosshair motion only
							// play when the ray hits something within 100 units.
							fwd = pivotFire.TransformDirection (Vector3.forward);
							if (Physics.Raycast(pivotFire.position, fwd, out hit, 100))
							{
								audio.Play ();
								muzzleFlashOBJ.SetActive(true);
								fireLight.SetActive(true);
								muzzleFlashD();
								crossHairControlS.anim_corss();
								shot();
							}
						}
					}
					else{
		 				muzzleFlashOBJ.SetActive(false);
						fireLight.SetActive(false);
					}
				}
				else tanpiParticle.emissionRate = 0;			
		 	}
		 	else
		 	{
		 		// An empty clip reloads on its own when the reserve has rounds; reloadCheck is set
		 		// before the coroutine starts so later frames do not start another.
		 		if(reloadCheck == false)
				{
					muzzleFlashOBJ.SetActive(false);
		 			fireLight.SetActive(false);
		 			tanpiParticle.emissionRate = 0;
		 			if (ammo_total>0 && reloadCheck == false) 
		 			{
						reloadCheck = true;
						StartCoroutine(reloading());
		 			}
		 		}
		 	}
		 	// Passes typeItem_ to the gun Animator every unpaused frame.
		 	action();
	 	}
	 	
		if(reloadCheck)tanpiParticle.emissionRate = 0;
		
		// Recoil recovery moves the gun back at 3 units per second, one axis at a time, and stops
		// once it is no longer below the rest point.
		if(gunOBJ[0].transform.localPosition.x<gunPositionStart.x)
		{
			var gunPosition = gunOBJ[0].transform.localPosition;
			gunPosition.x = gunPosition.x + Time.deltaTime*3;
			gunOBJ[0].transform.localPosition = gunPosition;
		}
		if(gunOBJ[0].transform.localPosition.y<gunPositionStart.y)
		{
			var gunPosition = gunOBJ[0].transform.localPosition;
			gunPosition.y = gunPosition.y + Time.deltaTime*3;
			gunOBJ[0].transform.localPosition = gunPosition;
		}
	}
	
	
	//-------------------  LAUNCH ENEMY GRENADE------------------------------ LAUNCH ENEMY GRENADE---------------LAUNCH ENEMY GRENADE------------
	public virtual IEnumerator launch_enemy(float yOffset){
		// The launched shell appears at the player, and 0.3 s later the explosion appears where the
		// target was hit. The target and its place are kept: other shots and touches overwrite the
		// hit field during the wait, and the target may be gone by then.
		Instantiate(grenade_launcher, new Vector3(transform.position.x,transform.position.y+yOffset,12.6f),transform.rotation);
		var target = hit.collider.gameObject;
		var transx = target.transform.position.x;
		var transy = target.transform.position.y;
		var transz = target.transform.position.z;
		
		yield return new WaitForSeconds(0.3f);
		var clone = (GameObject)Instantiate(bomb_launcher, new Vector3(transx,transy+1.5f,transz+0.5f),transform.rotation);
		// Blast size follows the target's depth: z 10 gives 3, clamped to 0.5..5, and the same
		// value is the blast range in blastDamage.
		var bombSize = Mathf.Clamp(transz*0.3f,0.5f,5f);
		var cloneScale = clone.transform.localScale;
		cloneScale.x = cloneScale.x*bombSize;
		cloneScale.y = cloneScale.y*bombSize;
		clone.transform.localScale = cloneScale;
		blastDamage(clone.transform.position, bombSize, launcherPower);
		// A destroyed object compares as false in Unity, so a target that died during the wait is
		// skipped; only thrown objects are removed here.
		if(target && target.tag == "throw") Destroy(target);
	}
	
	public virtual IEnumerator launch_ground(float yOffset){
		var transx = transform.position.x;
		// The hit point is kept: other shots and touches overwrite the hit field during the wait.
		var hitPoint = hit.point;
		Instantiate(grenade_launcher, new Vector3(transform.position.x,transform.position.y+yOffset,12.6f),transform.rotation);
		yield return new WaitForSeconds(0.3f);
		
		// Depth comes from the hit height: (y−2)/−7, then times 12. y −1.5 gives 6 and a blast
		// size of 0.9; y 2 gives 0, clamped to 0.5.
		var transz = valueConvert(hitPoint.y,2,-5);
		transz = valueConvert2(transz,0,12);
		var clone = (GameObject)Instantiate(bomb_launcher, new Vector3(transx,hitPoint.y+1.5f,transz+0.1f),transform.rotation);
		var bombSize = Mathf.Clamp(transz*0.15f,0.5f,5f);
		// Damage uses the blast's x and depth before the visual resizing below; blastDamage
		// ignores y, so the height changes that follow do not affect it.
		blastDamage(clone.transform.position, bombSize, launcherPower);
		Vector3 cloneScale = clone.transform.localScale;
		Vector3 clonePosition = clone.transform.position;
		// Visual bands by hit height: from −10 to 0.6 full size 1.5 above the hit, from 0.6 to 1.5
		// at 0.85 size 0.5 above, and otherwise 0.7 size at a fixed height.
		if(hitPoint.y > -10)
		{
			if(hitPoint.y < 0.6f)
			{
				cloneScale.x = cloneScale.x*bombSize;
				cloneScale.y = cloneScale.y*bombSize;
				clone.transform.localScale = cloneScale;
				clonePosition.y = hitPoint.y+1.5f;
				clone.transform.position = clonePosition;
				yield break;
			}
		}
		if(hitPoint.y > 0.59f)
		{
			if(hitPoint.y <1.5f) 
			{
				cloneScale.x = cloneScale.x*bombSize*0.85f;
				cloneScale.y = cloneScale.y*bombSize*0.85f;
				clone.transform.localScale = cloneScale;
				clonePosition.y = hitPoint.y+0.5f;
				clone.transform.position = clonePosition;
				yield break;
			}
		}
		cloneScale.x = cloneScale.x*bombSize*0.7f;
		cloneScale.y = cloneScale.y*bombSize*0.7f;
		clone.transform.localScale = cloneScale;
		clonePosition.y = 2.56f;
		clone.transform.position = clonePosition;
	}
	
	/// <summary>
	/// A launcher shell's or gas tank's blast: the zombies within range of its centre, in x and in
	/// depth, take its power as the grenade's blast gives them bombPower.
	/// </summary>
	public virtual void blastDamage(Vector3 center, float range, float power){
		// The test is a square, not a circle: with centre x 0 and range 3, an enemy at x 2.5 and 1
		// unit deeper is hit. Each tagged enemy needs an enemyControl.
		foreach(var enemyTag in new string[]{"enemy1", "enemy_boss"})
			foreach(var enemy in GameObject.FindGameObjectsWithTag(enemyTag))
				if(Mathf.Abs(enemy.transform.position.x-center.x) < range && Mathf.Abs(enemy.transform.position.z-center.z) < range)
					((enemyControl)enemy.GetComponent(typeof(enemyControl))).healthMinus(power);
	}
	
	/// <summary>
	/// Handles the current hit by tag. fireBlindly runs first and only re-rolls the spread for the
	/// next ray; this hit has already been resolved.
	/// </summary>
	public virtual void shot(){
		fireBlindly ();
		// Body hits deal bulletPower; head colliders pass 1.3 times it to the enemyControl on the
		// root object as a head shot.
		if(hit.collider.gameObject.tag=="enemy1" || hit.collider.gameObject.tag=="enemy_boss"){
			((enemyControl)hit.collider.gameObject.GetComponent(typeof(enemyControl))).healthMinus(bulletPower);		
			debrisedC();
		}
		else if(hit.collider.gameObject.tag=="head"){
			((enemyControl)hit.collider.gameObject.transform.root.GetComponent(typeof(enemyControl))).healthMinus_headShot(bulletPower*1.3f);		
			debrisedC();
		}
		else if(hit.collider.gameObject.tag == "item_gasTank")
		{
			((gasTankControl)hit.collider.gameObject.GetComponent(typeof(gasTankControl))).healthUpdate(1);
			// Gas tanks and thrown objects lose 1 point per bullet, whatever the bullet power.
			debrised_debris(1);
		}
		else if(hit.collider.gameObject.tag=="obj")
		{
			debrised_debris(1);
		}
		else if(hit.collider.gameObject.tag=="throw")
		{
			debrised_debris(2);
			((throwControl)hit.collider.gameObject.GetComponent(typeof(throwControl))).healthMinus(1);
		}
		else if(hit.collider.gameObject.tag=="item_shield")
		{
			// Pickups are taken by shooting them. Destroy takes effect at the end of the frame, so
			// the position is still readable for the message below.
			hit.collider.gameObject.SetActive(false);
			Destroy(hit.collider.gameObject);
			debrised_debris(1);
			mainHealthBarControlS.armorBarPlus(10);
			textMessaseControl("ARMOR+10",hit.collider.gameObject.transform.position);
			audio_getItem.Play();
		}
		else if(hit.collider.gameObject.tag=="item_money")
		{
			hit.collider.gameObject.SetActive(false);
			Destroy(hit.collider.gameObject);
			debrised_debris(1);
			textMessaseControl("MONEY+"+itemMoneyValue,hit.collider.gameObject.transform.position);
			incom_money += itemMoneyValue;
			audio_getItem.Play();
		}
		else if(hit.collider.gameObject.tag=="item_gold")
		{
			hit.collider.gameObject.SetActive(false);
			Destroy(hit.collider.gameObject);
			debrised_debris(1);
			// Gold rolls 1 to goldValue, and it is saved at once as well as counted in incom_gold.
			var goldValue_ = Random.Range(1,goldValue+1);
			textMessaseControl("GOLD+"+goldValue_,hit.collider.gameObject.transform.position);
			incom_gold += goldValue_;
			dataControlS.save_gold(goldValue_);
			audio_getItem.Play();
		}
		else if(hit.collider.gameObject.tag=="item_healthKit")
		{
			hit.collider.gameObject.SetActive(false);
			Destroy(hit.collider.gameObject);
			debrised_debris(1);
			textMessaseControl("HELTH KIT+1",hit.collider.gameObject.transform.position);
			dataControlS.save_healthKit(1);
			itemUpdate();
			audio_getItem.Play();
		}
		else if(hit.collider.gameObject.tag=="item_grenade")
		{
			hit.collider.gameObject.SetActive(false);
			Destroy(hit.collider.gameObject);
			debrised_debris(1);
			textMessaseControl("GRENADE+1",hit.collider.gameObject.transform.position);
			dataControlS.save_grenade(1);
			itemUpdate();
			audio_getItem.Play();
		}
		
		else if(hit.collider.gameObject.tag=="item_powerUp")
		{
			hit.collider.gameObject.SetActive(false);
			Destroy(hit.collider.gameObject);
			debrised_debris(1);
			textMessaseControl("POWER UP! 2X\n+10SEC",hit.collider.gameObject.transform.position);
			// Starts or restarts a 10 s power-up; Update applies and counts it down.
			powerUpSec = 10;
			audio_powerUp.Play();
			audio_getItem.Play();
		}
		
		else if(hit.collider.gameObject.tag=="item_card")
		{
			hit.collider.gameObject.SetActive(false);
			Destroy(hit.collider.gameObject);
			debrised_debris(1);
			textMessaseControl("CARD 1X!",hit.collider.gameObject.transform.position);
			// A shot card adds one to the saved gambling count.
			dataControlS.save_gamblingCheck(1);
			audio_getItem.Play();
		}			
		
		else if(hit.collider.gameObject.tag=="button_pause")
		{
			print("pause");
		}
	}
	
	/// <summary>
	/// Manual reload needs reserve rounds and no reload running; reloading sets reloadCheck before
	/// its first wait, so a second press in the same frame is turned away.
	/// </summary>
	public virtual void reload_logic(){
		if (ammo_total>0 && reloadCheck == false) 
		{
			StartCoroutine(reloading());
		}
	}
	
	public virtual void buyAmmo_logic(){
		buyAmmo();
		text_ammo();
	}
	
	/// <summary>
	/// The cooldown starts whenever it has run out, even when bomb finds no grenade to throw.
	/// </summary>
	public virtual void throwGrenade(){
		if(Time.time>nextFireI)
		{
			nextFireI = Time.time+ bombRate;
			bomb();
			itemUpdate();
		}
		
	}
	
	public virtual void useFirstAidKit(){
		fillHealth();
		itemUpdate();
	}
	
	/// <summary>
	/// Toggles pause. Pausing stops time, shows the menu, re-applies and saves the postFX setting
	/// and the weather option; unpausing locks the cursor and restarts time.
	/// </summary>
	public virtual void pauseMenu(bool bannerOn){
		Screen.lockCursor = false;
		if(pauseCheck == false)
		{
			Time.timeScale = 0;
			pauseCheck = !pauseCheck;
			popUp_pause.SetActive(true);
			if(puase_menus[0].active) puase_menus[0].SetActive(true);
			else puase_menus[0].SetActive(false);
			if(puase_menus[1].active) puase_menus[1].SetActive(true);
			else puase_menus[1].SetActive(false);
			
			if(dataControlS.postFX == 0)
			{
				puase_menus[2].SetActive(true);
				GameObject.Find("Main Camera").SendMessage("vibrateOnOff",false);
				((TextMesh)puase_menus[3].GetComponent(typeof(TextMesh))).text = "(NORMAL)";
				puase_menus[4].SetActive(false);
				dataControlS.save_postFX(0);
			}
			else
			{
				puase_menus[2].SetActive(false);
				GameObject.Find("Main Camera").SendMessage("vibrateOnOff",true);
				((TextMesh)puase_menus[3].GetComponent(typeof(TextMesh))).text = "(GOOD)";
				puase_menus[4].SetActive(true);
				dataControlS.save_postFX(1);
			}
			
			optionCheck_weather();
		}
		else
		{
			Screen.lockCursor = true;
			Time.timeScale = 1;
			pauseCheck = !pauseCheck;
			popUp_pause.SetActive(false);
		}
		
		if(bannerOn)
		{
			if(SystemInfo.deviceType != DeviceType.Desktop) if(dataControlS.smartBannerOn)
				GameObject.Find("adControl").SendMessage("bannerShow");
		}
	}
	
	/// <summary>
	/// Flips pauseCheck rather than clearing it, so it is only meant to run while paused.
	/// </summary>
	public virtual void resumeGame(){
		Screen.lockCursor = true;
		Time.timeScale = 1;
		pauseCheck = !pauseCheck;

		popUp_pause.SetActive(false);
		if(SystemInfo.deviceType != DeviceType.Desktop) if(dataControlS.smartBannerOn)
			GameObject.Find("adControl").SendMessage("bannerHide");
	}
	
	
	public virtual void popUpNoBanner(){
		Time.timeScale = 0;
		popUp_noBanner.SetActive(true);
	}
	
	public virtual void popUpNoBannerClose(){
		Time.timeScale = 1;
		popUp_noBanner.SetActive(false);
	}
	
	public virtual void noBannerLogic(){
		gameObject.SendMessage("inapp_noAds_30gold");
		Time.timeScale = 1;
		popUp_noBanner.SetActive(false);
	}
	
	/// <summary>
	/// Each of these sends its purchase message to this object's components and returns from the
	/// shop list to the purchase pop-up.
	/// </summary>
	public virtual void buyGold_155(){
		gameObject.SendMessage("inapp_gold_140");
		PopUpShopList.SetActive(false);
		popUpPurchase.SetActive(true);
	}
	
	public virtual void buyGold_375(){
		gameObject.SendMessage("inapp_gold_300");
		PopUpShopList.SetActive(false);
		popUpPurchase.SetActive(true);
	}
	
	public virtual void buyGold_1500(){
		gameObject.SendMessage("inapp_gold_1050");
		PopUpShopList.SetActive(false);
		popUpPurchase.SetActive(true);
	}
	
	public virtual void buyGold_3125(){
		gameObject.SendMessage("inapp_gold_2125");
		PopUpShopList.SetActive(false);
		popUpPurchase.SetActive(true);
	}
	
	public virtual void purchased_noAds(){
		dataControlS.save_gold(40);
		dataControlS.save_grenade(5);
		dataControlS.save_healthKit(5);
		itemUpdate();
	}
	
	/// <summary>
	/// Adds the bought gold and gives the retry countdown 7; the gold text and sound follow 0.2 s
	/// later.
	/// </summary>
	public virtual IEnumerator buyInApp_gold(int value1){
		dataControlS.save_gold(value1);
		((retryControl)menu_retry[0].GetComponent(typeof(retryControl))).sec = 7;
		yield return new WaitForSeconds(0.2f);
		((TextMesh)menu_retry[1].GetComponent(typeof(TextMesh))).text = dataControlS.gold.ToString("N0");
		((AudioSource)GameObject.Find("menu_retry").GetComponent(typeof(AudioSource))).Play();
	}
	
	/// <summary>
	/// A retry costs 5 gold and needs the retry menu open: health goes back to 100, the round gets
	/// 15 more seconds unless in rush mode, and enemy1 and thrown objects are cleared with a blast
	/// effect before play resumes.
	/// </summary>
	public virtual IEnumerator yes_retry(){
		if(dataControlS.gold >= 5 && menu_retry[0].active)
		{
			
			Time.timeScale = 1;
			dataControlS.save_gold(-5);
			((earnControl_purchase)GameObject.Find("purchase_goldManager").GetComponent(typeof(earnControl_purchase))).reSet_purchase();
			mainHealthBarControlS.healthValue = 100;mainHealthBarControlS.barUpdate();
			GameObject.Find("Main Camera").SendMessage("vibrateOnOff",true);
			
			
			yield return new WaitForSeconds(0.1f);
			
			menu_retry[0].SetActive(false);
			if(!spawn_enemyS.rushOn)
			{
				spawn_enemyS.enemyOn = true;
				gameSec +=15;
			}
			
			pauseCheck = false;
			
			Instantiate(bombEx, new Vector3(transform.position.x,1.5f,7.696614f),transform.rotation);
			delEnemy();
			mainHealthBarControlS.damageOn = true;
			spawn_enemyS.playOn = true;
			triggerOn = false;
 			muzzleFlashOBJ.SetActive(false);
			fireLight.SetActive(false);
			tanpiParticle.emissionRate = 0;
		}
	}
	
	/// <summary>
	/// Declining the retry ends the round as a loss; both rush count resets happen around starting
	/// clearLogic_dead.
	/// </summary>
	public virtual void no_retry(){
		if(menu_retry[0].active)
		{
			spawn_enemyS.rushCount=0;
			menu_retry[0].SetActive(false);
			StartCoroutine(clearLogic_dead());
			spawn_enemyS.playOn = false;
			spawn_enemyS.rushCount=0;
			triggerOn = false;
 			muzzleFlashOBJ.SetActive(false);
			fireLight.SetActive(false);
			tanpiParticle.emissionRate = 0;
		}
	}
	
	/// <summary>
	/// Saves clip plus reserve for this weapon and restores time before loading endScene, since a
	/// paused scale would carry into the next scene.
	/// </summary>
	public virtual void quitGame(){
		dataControlS.save_ammo2(selectWeapon,ammo_total+ammo_clip);
		Time.timeScale = 1;
		if(SystemInfo.deviceType != DeviceType.Desktop)
		{		
			if(dataControlS.smartBannerOn)if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") > 0 && adSelect == 0) GameObject.Find("adControl").SendMessage("bannerHide");
			if(dataControlS.topBannerOn)
			{
				
			}
		}
		Application.LoadLevel("endScene");
	}
	
	/// <summary>
	/// Marker 0 shown means muted; the global listener volume is set to match.
	/// </summary>
	public virtual void soundOnOff(){
		if(puase_menus[0].active)
		{
			puase_menus[0].SetActive(false);
			AudioListener.volume = 1;
		}
		else
		{
			puase_menus[0].SetActive(true);
			AudioListener.volume = 0;
		}
	}
	
	/// <summary>
	/// Marker 1 shown means music off; only the first bgSound source is muted.
	/// </summary>
	public virtual void musicOnOff(){
		if(puase_menus[1].active)
		{
			puase_menus[1].SetActive(false);
			bgSound[0].volume = 1;
		}
		else
		{
			puase_menus[1].SetActive(true);
			bgSound[0].volume = 0;
		}
	}
	
	public virtual void postFXOnOff(){
		if(dataControlS.postFX == 0)
		{
			puase_menus[2].SetActive(false);
			GameObject.Find("Main Camera").SendMessage("vibrateOnOff",true);
			((TextMesh)puase_menus[3].GetComponent(typeof(TextMesh))).text = "(GOOD)";
			puase_menus[4].SetActive(true);
			dataControlS.save_postFX(1);
		}	
		else
		{
			puase_menus[2].SetActive(true);
			GameObject.Find("Main Camera").SendMessage("vibrateOnOff",false);
			((TextMesh)puase_menus[3].GetComponent(typeof(TextMesh))).text = "(NORMAL)";
			puase_menus[4].SetActive(false);
			dataControlS.save_postFX(0);
		}	
		
	}
	
	/// <summary>
	/// Weather preference 1 means on; marker 5 is shown when it is off.
	/// </summary>
	public virtual void fxOnOff(){
		if(PlayerPrefs.GetInt("niiekjjfio_oii893") == 1)
		{
			PlayerPrefs.SetInt("niiekjjfio_oii893",0);
			puase_menus[5].SetActive(true);
			weatherObj.SetActive(false);
		}
		else{
			PlayerPrefs.SetInt("niiekjjfio_oii893",1);
			puase_menus[5].SetActive(false);
			weatherObj.SetActive(true);
		}
	}
	
	/// <summary>
	/// A missing preference is saved as 1, so weather starts on.
	/// </summary>
	public virtual void optionCheck_weather(){
		if(!PlayerPrefs.HasKey("niiekjjfio_oii893")) PlayerPrefs.SetInt("niiekjjfio_oii893",1);
		if(PlayerPrefs.GetInt("niiekjjfio_oii893") == 1)
		{
			puase_menus[5].SetActive(false);
			weatherObj.SetActive(true);
		}
		else{
			puase_menus[5].SetActive(true);
			weatherObj.SetActive(false);
			
		}
	}
	
	public virtual void textMessaseControl(string texts,Vector3 positions){
		var clone = (GameObject)Instantiate(textMessase, positions,transform.rotation);
		((TextMesh)clone.GetComponent(typeof(TextMesh))).text = texts;
	}
	
	
	/// <summary>
	/// Buys 25 reserve rounds with saved money at the weapon's ammoPrice; the round's pickup money
	/// is not used.
	/// </summary>
	public virtual void buyAmmo(){
		
		if(dataControlS.money >= dataControlS.ammoPrice[selectWeapon])
		{
			dataControlS.save_money(-dataControlS.ammoPrice[selectWeapon]);
			ammo_total = ammo_total + 25;
			textMessaseControl("AMMO +25, -$"+dataControlS.ammoPrice[selectWeapon],pivot_ammoText.position);
			audio_cash.Play();
		}
		else{
			textMessaseControl("Not Enough Money!",pivot_ammoText.position);
		}
	}
	
	/// <summary>
	/// Uses a kit only when one is left and health is below 100.
	/// </summary>
	public virtual void fillHealth(){
		
		if(dataControlS.healthKit > 0 && mainHealthBarControlS.healthValue < 100)
		{
			dataControlS.save_healthKit(-1);
			audio_fillHealth.Play();
			mainHealthBarControlS.healthBarUpdate_fill(100);
			textMessaseControl("USE HEALTH KIT",new Vector3(0,1,14));
		}
	}
	
	/// <summary>
	/// Spends a grenade and drops it at the player's x at a fixed height and depth.
	/// </summary>
	public virtual void bomb(){
		if(dataControlS.grenade > 0)
		{
			audio_throwGrenade.Play();
			dataControlS.save_grenade(-1);
			Instantiate(grenade, new Vector3(transform.position.x,1.260416f,12.64696f),transform.rotation);
			grenadePositionX = transform.position.x;
		}
	}
	
	/// <summary>
	/// Returns the clip to the reserve, then refills. With clip 5, reserve 40 and a 39 clip:
	/// reserve 45, then clip 39 and reserve 6. A reserve smaller than the clip is all loaded.
	/// </summary>
	public virtual IEnumerator reloading(){
		reloadCount+=1;
		if(reloadCount > 2 && PlayerPrefs.GetInt("fjjrllkj_994kdf_9k9ir133") > 0)PlayerPrefs.SetInt("fjjrllkj_994kdf_9k9ir133",0);
		icon_reload.SetActive(true);
		((spritePlay)icon_reload.GetComponent(typeof(spritePlay))).playSprite("reload", 2.5f-reloadSec);
		reloadCheck = true;
		audio_weaponChange.Play();
		soundManagerS.reloadSound();
		tanpiParticle.emissionRate = 0;
		// The buy-ammo hint checks the reserve before the clip is added back.
		if(ammo_total < 100) icon_buyAmmo.SetActive(true);
			else icon_buyAmmo.SetActive(false);
		ammo_total =ammo_total + ammo_clip;
		ammo_clip = 0;
		
		// Without the no-reload upgrade the gun hides, waits reloadSec, shows, then goes idle
		// after 0.3 s, and shots are blocked until then; with it the refill happens at once.
		if(dataControlS.upgrade_noReload == 0)
		{
			typeItem_ = types_.hide;
			action();
			sound_reloading.Play();
			yield return new WaitForSeconds(reloadSec);
			// With infinite bullets the clip is filled without taking rounds from the reserve.
			if(dataControlS.upgrade_infiniteBullet == 0)
			{
				if (ammo_total >= dontDestroyControlS.clipAmmoTemp)
				{
					ammo_clip =(int)dontDestroyControlS.clipAmmoTemp;
					ammo_total = (int)(ammo_total - dontDestroyControlS.clipAmmoTemp);
				}
				else
				{
					ammo_clip = ammo_total;
					ammo_total= 0;
				}
			}
			else ammo_clip =(int)dontDestroyControlS.clipAmmoTemp;
			
			text_ammo();
			reloadCheck=false;
			icon_reload.SetActive(false);
			// reloadCheck clears before the show animation, but firing still waits for typeItem_
			// to become idle.
			typeItem_ = types_.show;
			action();
			yield return new WaitForSeconds(0.3f);
			typeItem_ = types_.idle;
		}
		else
		{
			if(dataControlS.upgrade_infiniteBullet == 0)
			{
				if (ammo_total >= dontDestroyControlS.clipAmmoTemp)
				{
					ammo_clip =(int)dontDestroyControlS.clipAmmoTemp;
					ammo_total = (int)(ammo_total - dontDestroyControlS.clipAmmoTemp);
				}
				else
				{
					ammo_clip = ammo_total;
					ammo_total= 0;
				}
			}
			else ammo_clip =(int)dontDestroyControlS.clipAmmoTemp;
			text_ammo();
			reloadCheck=false;
			icon_reload.SetActive(false);
		}
		
		// Clamps the reserve at 0, then saves clip plus reserve for this weapon.
		ammo_total = Mathf.Clamp(ammo_total,0,99999999);
		audio_clipLock.Play();
		dataControlS.save_ammo2(selectWeapon,ammo_total+ammo_clip);
		// The banner is hidden again after a reload only while the round timer is still running.
		if(SystemInfo.deviceType != DeviceType.Desktop) if(dataControlS.mainBannerOn)if(!(gameSec <= 0)) GameObject.Find("adControl").SendMessage("bannerHide");
	}
	
	/// <summary>
	/// Maps typeItem_ onto the gun Animator's hide and show bools; idle clears both.
	/// </summary>
	public virtual void action(){
		if(typeItem_ == types_.idle)
		{
			animator_gun.SetBool("hide",false);
			animator_gun.SetBool("show",false);
		}			
		else if(typeItem_ == types_.hide)
		{
			animator_gun.SetBool("hide",true);
			animator_gun.SetBool("show",false);
		}
		else if(typeItem_ == types_.show)
		{
			animator_gun.SetBool("hide",false);
			animator_gun.SetBool("show",true);
		}
	}
	
	public virtual void text_ammo(){
		text_ammoClip.text = ammo_clip.ToString("N0");
		text_ammoTotal.text = ammo_total.ToString("N0");
	}
	
	private float randomAccuracy;
	
	/// <summary>
	/// Random.Range with floats is cast to int, so with accur 2 the axis parts are mostly −1, 0 or
	/// 1. The angle is up to ±hitRange degrees, so weapons with hitRange 0 keep a straight aim.
	/// </summary>
	public virtual void fireBlindly(){
		randomX = (int)Random.Range(-accur,accur);
		randomY = (int)Random.Range(-accur,accur);
		randomAccuracy = Random.Range(-hitRange,hitRange);
		rayCastGunTip.localRotation = Quaternion.AngleAxis(randomAccuracy,new Vector3(randomX,randomY,randomY));
	}
	
	public virtual void fireBlindly_launcher(){
		randomX = (int)Random.Range(-accur,accur);
		randomY = (int)Random.Range(-accur,accur);
		randomAccuracy = Random.Range(-hitRange*3,hitRange*3);
		rayCastGunTip.localRotation = Quaternion.AngleAxis(randomAccuracy,new Vector3(randomX,randomY,randomY));
	}
	
	/// <summary>
	/// Sets the gun back from rest by the weapon's gunReaction in x and 1.2 times that in y. With
	/// 0.1 the offsets are −0.1 and −0.12, which Update recovers at 3 units per second.
	/// </summary>
	public virtual void muzzleFlashD(){
		var gunPosition = gunOBJ[0].transform.localPosition;
		gunPosition.x = gunPositionStart.x - gunReaction[selectWeapon];
		gunOBJ[0].transform.localPosition = gunPosition;
		gunPosition = gunOBJ[0].transform.localPosition;
		gunPosition.y = gunPositionStart.y - gunReaction[selectWeapon]*1.2f;
		gunOBJ[0].transform.localPosition = gunPosition;
	}
	
	/// <summary>
	/// Blood appears just in front of the hit point and grows with the square of its depth. At z 10
	/// with size 0.1, 100 × 0.2 × 0.1 adds 2 to x and y.
	/// </summary>
	public virtual void debrisedC(){
		clones = (GameObject)Instantiate(bloodParticle,new Vector3(hit.point.x,hit.point.y,hit.point.z+0.1f),transform.rotation);
		bloodSizeTemp = clones.transform.localPosition.z*clones.transform.localPosition.z*0.2f*bloodPaticleSize;
		var cloneScale = clones.transform.localScale;
		cloneScale.x += bloodSizeTemp;
		cloneScale.y += bloodSizeTemp;
		clones.transform.localScale = cloneScale;
	}
	
	public virtual void debrised_debris(int sizeMult){
		clones = (GameObject)Instantiate(debrisParticle,new Vector3(hit.point.x,hit.point.y,hit.point.z+0.5f),transform.rotation);
		// Debris grows as the hit is lower: y -5 adds 0.5. sizeMult multiplies the result, and
		// thrown objects use 2.
		bloodSizeTemp = clones.transform.localPosition.y*-0.1f;
		var cloneScale = clones.transform.localScale;
		cloneScale.x = (cloneScale.x+bloodSizeTemp)*sizeMult;
		cloneScale.y = (cloneScale.y+bloodSizeTemp)*sizeMult;
		clones.transform.localScale = cloneScale;
	}
	
	/// <summary>
	/// Clears enemy1 and thrown objects; bosses are left in place.
	/// </summary>
	public virtual void delEnemy(){
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("enemy1");
		GameObject[] thrownObjects = GameObject.FindGameObjectsWithTag("throw");
		for(var i = 0; i < enemies.Length; i++) {
			Destroy( enemies[i] );
		}
		for(var j = 0; j < thrownObjects.Length; j++) {
			Destroy( thrownObjects[j] );
		}
	}
	
	/// <summary>
	/// Where a value sits between min and max as a fraction, not clamped: days 25 between 0 and 100
	/// gives 0.25. Equal min and max divides by zero.
	/// </summary>
	public virtual float valueConvert(float currentValue,float minValue,float maxValue){
		return (currentValue-minValue)/(maxValue-minValue);
	}
	
	/// <summary>
	/// Maps a fraction back into a range, not clamped: 0.25 between 30 and 90 gives 45.
	/// </summary>
	public virtual float valueConvert2(float currentValue,float minValue,float maxValue){
		return currentValue*(maxValue-minValue)+minValue;
	}
	public virtual void killPlus(int count){
		
		kills += count;
		StartCoroutine(killTextLogic(count));
	}
	
	/// <summary>
	/// Every kilRate kills the counter pops to 1.3× for 0.1 s and hides after 1.2 s. Head-shot
	/// multiples of 10 then show with the head-shot icon, 0.2 s later if the kill counter also
	/// showed.
	/// </summary>
	public virtual IEnumerator killTextLogic(int count){
		killCheck = false;
		if(kills%kilRate == 0)
		{
			killCheck = true;
			if(kills == 50) text_killsCount.text = kills.ToString("N0");
			else if(kills == 100) text_killsCount.text = kills.ToString("N0");
			else text_killsCount.text = kills.ToString("N0");
			icon_kills[0].SetActive(true);
			icon_kills[1].SetActive(false);
			text_killsCount.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.05f);
			text_killsCount.gameObject.transform.localScale = killsCount_size1*1.3f;
			yield return new WaitForSeconds(0.1f);
			text_killsCount.gameObject.transform.localScale = killsCount_size1;
			yield return new WaitForSeconds(1.2f);
			text_killsCount.gameObject.SetActive(false);
		}
		
		if(headShots%10 == 0)
		{
			if(killCheck)yield return new WaitForSeconds(0.2f);
			// headShots 0 also passes the modulo test, so zero is excluded here, and a count that
			// was already shown stays still on later kills.
			if(headShots != 0 && headShots != headShotsShown)
			{
				headShotsShown = headShots;
				if(headShots == 50) text_killsCount.text = headShots.ToString("N0");
				else if(headShots == 100) text_killsCount.text = headShots.ToString("N0");
				else text_killsCount.text = headShots.ToString("N0");
				icon_kills[0].SetActive(false);
				icon_kills[1].SetActive(true);
				text_killsCount.gameObject.SetActive(true);
				yield return new WaitForSeconds(0.05f);
				text_killsCount.gameObject.transform.localScale = killsCount_size1*1.3f;
				yield return new WaitForSeconds(0.1f);
				text_killsCount.gameObject.transform.localScale = killsCount_size1;
				yield return new WaitForSeconds(1.2f);
				text_killsCount.gameObject.SetActive(false);
			}	
		}
		
		killCheck = false;
	}
	
	/// <summary>
	/// A 1.2× scale pulse on the button's effect for 0.05 s, then it hides after another 0.05 s.
	/// Indexes in use are 0 reload, 1 grenade, 2 first aid, 3 buy ammo and 4 pause.
	/// </summary>
	public virtual IEnumerator buttonLogic(int index){
		var sizeTemp = new Vector3();
		var sizeTemp2 = new Vector3();
		var effectSpeed = 1.2f;
		
		buttonEffectObj[index].SetActive(true);
		sizeTemp.x = buttonEffectObj[index].transform.localScale.x;
		sizeTemp.y = buttonEffectObj[index].transform.localScale.y;
		sizeTemp.z = buttonEffectObj[index].transform.localScale.z;
		sizeTemp2 =sizeTemp;
		buttonEffectObj[index].transform.localScale = sizeTemp*effectSpeed;
		yield return new WaitForSeconds(0.05f);
		buttonEffectObj[index].transform.localScale = sizeTemp2;
		yield return new WaitForSeconds(0.05f);
		buttonEffectObj[index].SetActive(false);
	}

	//-------------LAUNCH GRENADE ---------------------
	
	public virtual IEnumerator launchGrenade_2(){
		// Launcher recoil is 2.7 times gunReaction in x and 3 times in y, larger than a normal
		// shot.
		var gunPosition = gunOBJ[0].transform.localPosition;
		gunPosition.x = gunPositionStart.x - gunReaction[selectWeapon]*2.7f;// Reaction
		gunPosition.y = gunPositionStart.y - gunReaction[selectWeapon]*3f;//Reaction
		gunOBJ[0].transform.localPosition = gunPosition;
		fwd = pivotFire.TransformDirection (Vector3.forward);
		if (Physics.Raycast(pivotFire.position, fwd, out hit, 100))
		{
			// Targets and pickups get a shell aimed at the object; tag "obj" hits land on the
			// ground; other tags spawn no shell, though sound, light and spread still run.
			if(hit.collider.gameObject.tag=="enemy1" || hit.collider.gameObject.tag=="enemy_boss" || hit.collider.gameObject.tag=="head" || hit.collider.gameObject.tag=="throw" || hit.collider.gameObject.tag == "item_shield"||hit.collider.gameObject.tag == "item_money"|| hit.collider.gameObject.tag == "item_gold" || hit.collider.gameObject.tag == "item_healthKit"||hit.collider.gameObject.tag == "item_grenade"||hit.collider.gameObject.tag == "item_gasTank" || hit.collider.gameObject.tag == "item_powerUp" || hit.collider.gameObject.tag == "item_gambling") 
			{
				StartCoroutine(launch_enemy(-1));
			}
			
			else if(hit.collider.gameObject.tag =="obj") 
			{
				StartCoroutine(launch_ground(-1));
			}
		}
		
		audio_launch.Play ();
		fireLight.SetActive(true);
		fireBlindly();
		crossHairControlS.anim_corss();
		yield return new WaitForSeconds(0.1f);
		fireLight.SetActive(false);
	}
	
	/// <summary>
	/// Main fire of weapons 9 and 15: the same target choice as the launcher, with the shell
	/// spawned at the player's height and the normal shot effects.
	/// </summary>
	public virtual void launchGrenade(){
		fwd = pivotFire.TransformDirection (Vector3.forward);
		if (Physics.Raycast(pivotFire.position, fwd, out hit, 100))
		{
			if(hit.collider.gameObject.tag=="enemy1" || hit.collider.gameObject.tag=="enemy_boss" || hit.collider.gameObject.tag=="head" || hit.collider.gameObject.tag=="throw" || hit.collider.gameObject.tag == "item_shield"||hit.collider.gameObject.tag == "item_money"|| hit.collider.gameObject.tag == "item_gold" || hit.collider.gameObject.tag == "item_healthKit"||hit.collider.gameObject.tag == "item_grenade"||hit.collider.gameObject.tag == "item_gasTank" || hit.collider.gameObject.tag == "item_powerUp" || hit.collider.gameObject.tag == "item_gambling") 
			{
				StartCoroutine(launch_enemy(0));
			}
			
			else if(hit.collider.gameObject.tag =="obj") 
			{
				StartCoroutine(launch_ground(0));
			}
		}
		audio.Play ();
		muzzleFlashOBJ.SetActive(true);
		fireLight.SetActive(true);
		muzzleFlashD();
		fireBlindly();
		crossHairControlS.anim_corss();
	}
}
