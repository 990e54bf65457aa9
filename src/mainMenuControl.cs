/*
 * Runs the main menu scene by turning taps into menu, shop, map, mission, gambling and tutorial
 * actions. Awake caches the data, persistence and sibling components. Each frame, Update first
 * matches the ad banner to adOn; then, while touchOn is set, it casts a ray from the main camera
 * when the primary button is released and picks an action from the hit collider's name through one
 * long else-if chain. Purchases read and change balances and upgrade levels through dataControl
 * and then refresh the labels, while static dontDestroyControl fields carry the chosen map or
 * mission into gameScene. Buying a gun takes two taps in order: button_upgrade works out priceTemp
 * and opens the confirm popup, and button_buy_gun then charges using that stored priceTemp.
 */
using UnityEngine;
using System.Collections;

public partial class mainMenuControl : MonoBehaviour {

	/// <summary>
	/// Cached in Awake from the object named dataManager; every balance, upgrade level, price and
	/// day count in the tap handlers is read from and saved through this component.
	/// </summary>
	private dataControl dataControlS;
	/// <summary>
	/// Cached in Awake from the object named dontDestroyOBJ. Its per-instance flags limit the
	/// settings, exit and play ad popups to one each while that object lives.
	/// </summary>
	private dontDestroyControl dontDestroyControlS;
	/// <summary>
	/// dcControl on this same GameObject supplies salePer and lowerSaleWeapon, which drive the sale
	/// tags and the discounted gun price.
	/// </summary>
	private dcControl dcControlS;
	/// <summary>
	/// missionControl on this GameObject holds the mission popups, map textures, boss choices and
	/// gold rewards, indexed by missionLevel.
	/// </summary>
	private missionControl missionControlS;
	/// <summary>
	/// gunControl_group on this GameObject receives gunChange after each paid tier upgrade, so the
	/// shown gun model matches the new tier.
	/// </summary>
	private gunControl_group gunControl_groupS;
	/// <summary>
	/// The map drag component. Its mapMoveOn flag is turned off whenever a popup or shop screen
	/// covers the map and turned back on when that screen closes.
	/// </summary>
	private mapDragControl2 mapDragControl2S;

	/// <summary>
	/// Read every frame by Update, which calls bannerOn or bannerOff to match it. Screens that want
	/// no banner clear it.
	/// </summary>
	public bool adOn;
	/// <summary>
	/// Tap input is handled only while this is true, which lets other code pause the whole
	/// dispatch.
	/// </summary>
	public bool touchOn;
	/// <summary>
	/// Reused from frame to frame. It holds the collider from the latest raycast, and the tap
	/// handlers choose their action by that collider's name.
	/// </summary>
	public RaycastHit hits;
	public Ray rays;
	/// <summary>
	/// Index of the gun shown in the weapon shop. It indexes gunPrice, upgrade_weapon, ammoPrice,
	/// gunBuyLevel and the upgradePrice arrays, so it must stay below their shortest length.
	/// </summary>
	public int selectWeapon;
	/// <summary>
	/// Gun index used by the ready-to-play ammo button. It is separate from selectWeapon, so buying
	/// ammo there does not follow the weapon shop's choice.
	/// </summary>
	public int equippped;
	/// <summary>
	/// Gun index that button_recommend opens the weapon shop on.
	/// </summary>
	public int recommend;
	/// <summary>
	/// Set only when button_upgrade is tapped, as the sale-discounted gold price of selectWeapon.
	/// button_buy_gun charges this stored value, so a buy that does not follow an upgrade tap for
	/// the same gun would charge a stale amount.
	/// </summary>
	public int priceTemp;
	public int limitedPackIndex;
	/// <summary>
	/// Which ready-screen panel is open: 0 to 6 are ability upgrades and 7 or 8 are bullet types.
	/// The enter button resets it to -1, so the upgrade and bullet buttons do nothing until a panel
	/// is picked.
	/// </summary>
	public int menuNumber_ready;
	/// <summary>
	/// Chooses the store product that buy_noMoney requests: 0 to 3 are gold packs and 4 to 7 are
	/// money packs. Any other value sends nothing, but the popup still closes.
	/// </summary>
	public int selProduct;
	public int weaponGroupNumber;
	/// <summary>
	/// Counts tutorial ammo bought in steps of 25; the tutorial step moves on once it reaches 100,
	/// which takes four taps.
	/// </summary>
	public int ammoCheck_help;
	/// <summary>
	/// Passed to submitScore_ and then incremented, so each tap of text_score submits a value one
	/// higher than the last.
	/// </summary>
	public int scoreTemp;
	public string popUpName;
	// Map clears per boss: with 5 the boss comes at 4 and 9 clears, and 10 clears read 100%.
	public int bossRate=5;

	/// <summary>
	/// The player level needed to buy each gun at its normal price. Below this level the gun can
	/// still be bought, but at the unlock multiplier.
	/// </summary>
	public int[] gunBuyLevel;
	/// <summary>
	/// Money cost of raising each gun from tier 0 to 1. upgradePrice_2, _3 and _4 cover tiers 1 to
	/// 2, 2 to 3 and 3 to 4, each indexed by gun.
	/// </summary>
	public int[] upgradePrice_1;
	public int[] upgradePrice_2;
	public int[] upgradePrice_3;
	public int[] upgradePrice_4;
	public int[] mapReward;
	public string[] gunName;
	public string[] mapName;
	public Color[] mapColor;
	public Texture[] bossImg;
	public Texture[] icon_purchase;
	public Texture[] mapTexture;

	public AudioSource audio_cash;
	public AudioSource audio_click;
	public AudioSource audio_cong;
	public AudioSource audio_equip;
	public AudioSource audio_error;
	public AudioSource bgSound;

	public GameObject button_allFunction;
	public GameObject emptyCollider;
	public GameObject gamblingClose;
	public GameObject gameblingOBJ;
	public GameObject gunIcon_leftGroup;
	public GameObject gunLevelParticle;
	public GameObject loadingOBJ;
	public GameObject popUp_cheat;
	public GameObject popUp_comingSoon;
	public GameObject popUp_gambling_noGold;
	public GameObject popUp_gunBuy_mac10;
	public GameObject popUp_limitedPackRank;
	public GameObject popUp_noAds;
	public GameObject popUp_prizes;
	public GameObject popUp_quit;
	public GameObject popUp_rate;
	public GameObject popUp_rateIt;
	public GameObject popUp_tapjoy;
	public GameObject popUp_tip;
	public GameObject pupUp_gift;
	public GameObject text_removeAds;
	public GameObject text_unlockDesc;

	/// <summary>
	/// Top-level screens, switched as a group of three. Index 0 is the screen the back buttons
	/// return to with map dragging re-enabled, 1 is the weapon shop, and 2 is the item shop.
	/// </summary>
	public GameObject[] menus;
	/// <summary>
	/// Item-shop tabs: index 0 is the consumable list and 1 is the ability list, with one tab shown
	/// at a time.
	/// </summary>
	public GameObject[] shopMenu;
	public GameObject[] puase_menus;
	/// <summary>
	/// buttons_ready below has two entries used as a pair: [0] is the ability upgrade button and
	/// [1] is the bullet buy button, and the ready panels show one of them.
	/// </summary>
	public GameObject[] buttons;
	public GameObject[] buttons_ready;
	public GameObject[] button_rank;
	public GameObject[] menus_ready;
	public GameObject[] menus_ready_top;
	public GameObject[] selectionPan;
	public GameObject[] gunLevel;
	public GameObject[] gunLevel_play;
	public GameObject[] etcItems;
	public GameObject[] icon_check_bullet;
	/// <summary>
	/// Tutorial overlays, stepped in order. Each button_help_start_N handler hides the current step
	/// and shows the next, so these indices must match the order of the steps.
	/// </summary>
	public GameObject[] helps;
	public GameObject[] text_loading;
	public GameObject[] text_3x;
	public GameObject[] purchasedSeal;
	public GameObject[] bossOBJ;
	public GameObject[] clearOBJ;
	public GameObject[] map_location;
	public GameObject[] map_new;
	public GameObject[] map_comingSoon;
	public GameObject[] popUp_buy_gun;
	public GameObject[] popUp_buy_noMoney;
	public GameObject[] popUp_facebook;
	public GameObject[] popUp_games;
	public GameObject[] popUp_inappSuccess;
	public GameObject[] popUp_itemHelp;
	public GameObject[] popUp_limitedPack;
	public GameObject[] popUp_map;
	public GameObject[] popUp_message;
	public GameObject[] popUp_newMap;
	public GameObject[] popUp_play;
	public GameObject[] popUp_reward;

	/// <summary>
	/// text_money and text_gold are refreshed through moneyUpdate after each change to a balance.
	/// </summary>
	public TextMesh text_money;
	public TextMesh text_gold;
	public TextMesh text_level;
	public TextMesh text_days;
	public TextMesh text_grenade;
	public TextMesh text_healthKit;
	public TextMesh text_buy;
	public TextMesh text_buyPrice;
	public TextMesh text_equip;
	public TextMesh equipCheck;
	public TextMesh text_clipAmmo;
	public TextMesh text_wholeAmmo;
	public TextMesh text_ammoPrice;
	public TextMesh text_armorHealth;
	public TextMesh text_armor_upgradePrice;
	public TextMesh text_upgradePrice;
	public TextMesh text_bulletPrice;
	public TextMesh[] etcItem_Text;
	public TextMesh[] itemPrice;
	public TextMesh[] map_complete;
	/// <summary>
	/// One sale tag per gun, indexed like the gun arrays; shopButtonOnOff shows or hides them.
	/// </summary>
	public TextMesh[] saleTextOnGun;

	/// <summary>
	/// Stat bars for the selected gun; the _now set beside them shows the current level during
	/// upgrades.
	/// </summary>
	public Transform bar_gunPower;
	public Transform bar_fireRate;
	public Transform bar_gunAcc;
	public Transform bar_reload;
	public Transform bar_gunPower_now;
	public Transform bar_fireRate_now;
	public Transform bar_gunAcc_now;
	public Transform bar_reload_now;

	/// <summary>
	/// Runs before any Start, so the cached references are ready for Update and the coroutines. A
	/// missing dataManager or dontDestroyOBJ object makes Find return null, and the GetComponent
	/// call on it throws.
	/// </summary>
	public virtual void Awake ()
	{
		dataControlS=(dataControl)GameObject.Find("dataManager").GetComponent(typeof(dataControl));
		dontDestroyControlS=(dontDestroyControl)GameObject.Find("dontDestroyOBJ").GetComponent(typeof(dontDestroyControl));
		dcControlS=(dcControl)GetComponent(typeof(dcControl));
		missionControlS=(missionControl)GetComponent(typeof(missionControl));
		gunControl_groupS=(gunControl_group)GetComponent(typeof(gunControl_group));
		mapDragControl2S=(mapDragControl2)GetComponent(typeof(mapDragControl2));
	}

	/// <summary>
	/// The banner state lives in dontDestroy.bannerOn, so adControl is told only when it changes.
	/// Players with the no-ads flag get no banner, as at Start.
	/// </summary>
	public void bannerOn ()
	{
		if(!dontDestroy.bannerOn && PlayerPrefs.GetInt("iiekejfju_e93kfm1") <1){
			dontDestroy.bannerOn = true;
			GameObject.Find("adControl").SendMessage("bannerShow");
		}
	}

	/// <summary>
	/// Mirrors bannerOn. It hides only while the shared flag is set, so repeated calls send
	/// bannerHide once. It needs no no-ads check, because hiding is always allowed.
	/// </summary>
	public void bannerOff ()
	{
		if(dontDestroy.bannerOn){
			dontDestroy.bannerOn = false;
			GameObject.Find("adControl").SendMessage("bannerHide");
		}
	}

	/// <summary>
	/// The menu asks for a rating when the battle's rate roll was put off (rateLaterCheck 1): the
	/// rewarded popUp_rate at rateCheck 0, popUp_rateIt at rateCheck 10. A rating's rateSave(-10)
	/// ends both.
	/// </summary>
	public void rateIt ()
	{
		// The pending flag is cleared before rateCheck is looked at, so the request is used up
		// even when rateCheck is neither 0 nor 10 and no popup opens.
		if(dataControl.rateLaterCheck == 1){
			dataControl.rateLaterCheck = 0;
			if(dataControlS.rateCheck == 0) popUp_rate.SetActive(true);
			else if(dataControlS.rateCheck == 10) popUp_rateIt.SetActive(true);
		}
	}

	/// <summary>
	/// One frame passes so the loading screen the caller shows is drawn, then the battle scene loads.
	/// </summary>
	public IEnumerator loadGameLevel ()
	{
		yield return null;
		Application.LoadLevel("gameScene");
	}

	/// <summary>
	/// Started by dcControl once the sale state is known: the sale tags on the unowned guns from
	/// lowerSaleWeapon up show the percent, and go off when the sale ends with the menu open.
	/// </summary>
	public IEnumerator shopButtonOnOff ()
	{
		// Every tag's text is written, hidden or not. For example, a salePer of 30 reads "30%OFF",
		// because N0 drops the decimals. The loop below then checks the sale once a second, not
		// every frame.
		for(int i=0; i < saleTextOnGun.Length; i++){
			saleTextOnGun[i].gameObject.SetActive(dcControlS.salePer > 0 && i >= dcControlS.lowerSaleWeapon && dataControlS.upgrade_weapon[i] == -1);
			saleTextOnGun[i].text = dcControlS.salePer.ToString("N0") + "%OFF";
		}
		while(dcControlS.salePer > 0) yield return new WaitForSeconds(1);
		// Runs once salePer drops to zero or below, hiding every tag no matter whether the gun is
		// owned.
		for(int i=0; i < saleTextOnGun.Length; i++) saleTextOnGun[i].gameObject.SetActive(false);
	}

	/// <summary>
	/// Runs every frame. Ad syncing comes first, so the banner still follows adOn while touchOn is
	/// off.
	/// </summary>
	public virtual void Update () {
		// bannerOn and bannerOff each test the shared flag, so the ad component gets a message
		// only on a frame where the state flips, not every frame.
		if(adOn) bannerOn(); else bannerOff();
		
		if(touchOn){
			
			// The ray is built every frame, but it is used only on the release frame below.
			rays = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Acts on the release of the primary button, the frame it comes up, and only when the
			// ray hits a collider within 100 units. The nearest collider wins, and its name alone
			// picks the handler, so two objects sharing a name act the same.
			if( Input.GetMouseButtonUp(0) && Physics.Raycast(rays, out hits, 100) )
			{
				// Started for every hit before the name is checked, so even colliders with no
				// handler get the button press animation.
				StartCoroutine(buttonSizeLogic());

				if (hits.collider.name == "location_shop" || hits.collider.name == "button_shop"){
					// When this PlayerPrefs flag is positive, each price label in the item shop is
					// rewritten to FREE; the menuN_item handlers below grant items without charge
					// under the same flag.
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						for(var i=0; i < itemPrice.Length; i++) itemPrice[i].text = "FREE";
					}
					// Shows the item shop and stops map dragging underneath it; the back buttons
					// undo both.
					menus[0].SetActive(false);
					menus[1].SetActive(false);
					menus[2].SetActive(true);

					bannerOff();
					mapDragControl2S.mapMoveOn = false;
					bannerOffLogic_();
					popUpName = "shop";
					subWeaponUpdate();
					delGuns();
					
					audio_click.Play();
				}
				else if (hits.collider.name == "location_rank"){
					// The messages go to components on this same GameObject, in the order connect,
					// set the PlayerPrefs value, then show the leaderboard.
					gameObject.SendMessage( "connectGooglePlay" );
					PlayerPrefs.SetInt("diie_cjr_iejj5_fk",2);
					gameObject.SendMessage("showLeaderBoard_");
					audio_click.Play();
				}
				else if (hits.collider.name == "button_setting"){
					// The ad popup is offered only when the PlayerPrefs flag that bannerOn also
					// tests is below 1, and once per dontDestroyControl lifetime for this button.
					// pauseMenu runs either way.
					if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") <1 && !dontDestroyControlS.mainPopUpCheck_pause){
						dontDestroyControlS.mainPopUpCheck_pause = true;
						GameObject.Find("Chartboost").SendMessage("chartPopUp");
					}
					
					pauseMenu();
					audio_click.Play();
				}
				else if (hits.collider.name == "button_quit"){
					if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") <1 && !dontDestroyControlS.mainPopUpCheck_exit){
						dontDestroyControlS.mainPopUpCheck_exit = true;
						GameObject.Find("Chartboost").SendMessage("chartPopUp");
					}
					
					popUp_quit.SetActive(true);
					audio_click.Play();
				}
				else if (hits.collider.name == "button_quit_yes"){
					audio_click.Play();
					Application.Quit();
				}
				else if (hits.collider.name == "button_quit_no"){
					popUp_quit.SetActive(false);
					audio_click.Play();
				}
				else if (hits.collider.name == "button_resume"){
					puase_menus[0].SetActive(false);
					// Resuming with that PlayerPrefs flag above 0 also clears adOn, so the next
					// Update hides the banner.
					if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") >0) adOn = false;
				}
				else if (hits.collider.name == "button_contactUs"){
					Application.OpenURL("mailto:admin@miberex.example");
					audio_click.Play();
				}
				else if (hits.collider.name == "button_sound") soundOnOff();
				else if (hits.collider.name == "button_music") musicOnOff();
				
				else if (hits.collider.name == "location_weaponShop"){

					menus[0].SetActive(false);
					menus[1].SetActive(true);
					menus[2].SetActive(false);
					// selectWeapon is set to the equipped gun first, because gunSelectLogic,
					// upgradeLogic, weaponInfoUpdate and gunIconMove all read the current
					// selection.
					selectWeapon = dataControlS.equip;

					StartCoroutine(gunSelectLogic(dataControlS.equip));
					upgradeLogic();
					StartCoroutine(weaponInfoUpdate(0));

					bannerOff();
					// adOn is cleared as well as calling bannerOff; otherwise the next Update
					// would bring the banner straight back.
					adOn = false;

					gunIconMove(selectWeapon);
					audio_click.Play();
				}
				else if (hits.collider.name == "button_back_item" || hits.collider.name == "button_back_weapon"){
					// Both back buttons return to the map screen, restore the banner logic and map
					// dragging, and remove shown gun models through delGuns.
					menus[0].SetActive(true);
					menus[1].SetActive(false);
					menus[2].SetActive(false);
					bannerOnLogic_();
					mapDragControl2S.mapMoveOn = true;
					delGuns();
					audio_click.Play();
				}
				else if (hits.collider.name == "menu_item_item"){
					// Switches to the consumables tab and refreshes its counts through
					// subWeaponUpdate; menu_item_etc below does the same for the abilities tab
					// with etcUpdate.
					shopMenu[0].SetActive(true);
					shopMenu[1].SetActive(false);
					shopMenu[2].SetActive(false);
					subWeaponUpdate();
					audio_click.Play();
				}
				else if (hits.collider.name == "menu_item_etc"){
					shopMenu[0].SetActive(false);
					shopMenu[1].SetActive(true);
					shopMenu[2].SetActive(false);
					etcUpdate();
					audio_click.Play();

				}
				else if (hits.collider.name == "menu_item_bank" || hits.collider.name == "text_money"){
					// The remove-ads text in the bank is shown only after day 10, when the same
					// PlayerPrefs flag is below 1, and when the field is assigned.
					goBank();
					if(dataControlS.days > 10 && PlayerPrefs.GetInt("iiekejfju_e93kfm1") <1 && text_removeAds) text_removeAds.SetActive(true);
					bannerOff();
					adOn = false;
					mapDragControl2S.mapMoveOn = false;
					
					audio_click.Play();
				}
				else if (hits.collider.name == "button_tipOk"){
					popUp_tip.SetActive(false);
					audio_click.Play();
				}
				else if (hits.collider.name == "button_tipOk_33"){
					helps[32].SetActive(false);
					audio_click.Play();
				}
				else if (hits.collider.name == "location_1"){dontDestroyControl.currentMap = 1; popUp_map_(1); bossOnOff(1); audio_click.Play();}
				else if (hits.collider.name == "location_2"){dontDestroyControl.currentMap = 2; popUp_map_(2); bossOnOff(2); audio_click.Play();}
				else if (hits.collider.name == "location_3"){dontDestroyControl.currentMap = 3; popUp_map_(3); bossOnOff(3); audio_click.Play();}
				else if (hits.collider.name == "location_4"){dontDestroyControl.currentMap = 4; popUp_map_(4); bossOnOff(4); audio_click.Play();}
				else if (hits.collider.name == "location_5"){dontDestroyControl.currentMap = 5; popUp_map_(5); bossOnOff(5); audio_click.Play();}
				else if (hits.collider.name == "location_6"){dontDestroyControl.currentMap = 6; popUp_map_(6); bossOnOff(6); audio_click.Play();}
				else if (hits.collider.name == "location_7"){dontDestroyControl.currentMap = 7; popUp_map_(7); bossOnOff(7); audio_click.Play();}
				else if (hits.collider.name == "location_8"){dontDestroyControl.currentMap = 8; popUp_map_(8); bossOnOff(8); audio_click.Play();}
				else if (hits.collider.name == "location_9"){dontDestroyControl.currentMap = 9; popUp_map_(9); bossOnOff(9); audio_click.Play();}
				else if (hits.collider.name == "location_10"){dontDestroyControl.currentMap = 10; popUp_map_(10); bossOnOff(10); audio_click.Play();}
				else if (hits.collider.name == "location_11"){dontDestroyControl.currentMap = 11; popUp_map_(11); bossOnOff(11); audio_click.Play();}
				else if (hits.collider.name == "location_12"){dontDestroyControl.currentMap = 12; popUp_map_(12); bossOnOff(12); audio_click.Play();}
				else if (hits.collider.name == "location_13"){dontDestroyControl.currentMap = 13; popUp_map_(13); bossOnOff(13); audio_click.Play();}
				else if (hits.collider.name == "location_14"){dontDestroyControl.currentMap = 14; popUp_map_(14); bossOnOff(14); audio_click.Play();}
				else if (hits.collider.name == "location_15"){dontDestroyControl.currentMap = 15; popUp_map_(15); bossOnOff(15); audio_click.Play();}
				else if (hits.collider.name == "location_16"){dontDestroyControl.currentMap = 16; popUp_map_(16); bossOnOff(16); audio_click.Play();}
				else if (hits.collider.name == "location_17"){dontDestroyControl.currentMap = 17; popUp_map_(17); bossOnOff(17); audio_click.Play();}
				else if (hits.collider.name == "location_18"){dontDestroyControl.currentMap = 18; popUp_map_(18); bossOnOff(18); audio_click.Play();}
				else if (hits.collider.name == "location_19"){dontDestroyControl.currentMap = 19; popUp_map_(19); bossOnOff(19); audio_click.Play();}

				else if (hits.collider.name == "location_mission1"){
					// The three mission handlers differ only in their index, 0 to 2. Each fills
					// the static dontDestroyControl fields that the battle scene reads: missionOn
					// and bossOn set, the mission map and its texture, and the boss and gold
					// reward picked by missionControl.missionLevel.
					missionControlS.popUp_location[0].SetActive(true);
					missionControlS.popUpInfo(0);
					dontDestroyControl.missionOn = true;
					dontDestroyControl.bossOn = true;
					dontDestroyControl.mission_map = 0;
					dontDestroyControl.mapTex = missionControlS.mapTexture[0];

					dontDestroyControl.bossSelect_mission = missionControlS.bossSelect[missionControlS.missionLevel];
					dontDestroyControl.missionReward = missionControlS.missionReward_gold[missionControlS.missionLevel];
					audio_click.Play();

				}else if (hits.collider.name == "location_mission2"){
					missionControlS.popUp_location[0].SetActive(true);
					missionControlS.popUpInfo(1);
					dontDestroyControl.missionOn = true;
					dontDestroyControl.bossOn = true;
					dontDestroyControl.mission_map = 1;
					dontDestroyControl.mapTex = missionControlS.mapTexture[1];

					dontDestroyControl.bossSelect_mission = missionControlS.bossSelect[missionControlS.missionLevel];
					dontDestroyControl.missionReward = missionControlS.missionReward_gold[missionControlS.missionLevel];
					audio_click.Play();

				}else if (hits.collider.name == "location_mission3"){
					missionControlS.popUp_location[0].SetActive(true);
					missionControlS.popUpInfo(2);
					dontDestroyControl.missionOn = true;
					dontDestroyControl.bossOn = true;
					dontDestroyControl.mission_map = 2;
					dontDestroyControl.mapTex = missionControlS.mapTexture[2];

					dontDestroyControl.bossSelect_mission = missionControlS.bossSelect[missionControlS.missionLevel];
					dontDestroyControl.missionReward = missionControlS.missionReward_gold[missionControlS.missionLevel];
					audio_click.Play();
				}
				else if (hits.collider.name == "button_play_mission"){
					// Starts the battle in mission mode, using the static fields set when the
					// mission location was tapped.
					audio_click.Play();
					loadingOBJ.SetActive(true);
					// Players past day 10 can see any loading text. Up to day 10, Random.Range(0,
					// 10) picks from indices 0 to 9 only, so text_loading needs at least ten
					// entries.
					if (dataControlS.days > 10) text_loading[Random.Range(0, text_loading.Length)].SetActive(true);
					else text_loading[Random.Range(0, 10)].SetActive(true);

					bannerOff();
					bannerOff();
					bannerOff();
					// Collects garbage before the scene change; loadGameLevel waits a frame so the
					// loading screen turned on above is drawn first.
					System.GC.Collect();
					StartCoroutine(loadGameLevel());
				}
				else if (hits.collider.name == "button_close_popUp_location_mission"){
					
					// Clears missionOn and bossOn, so a later normal map pick does not start the
					// battle in mission mode.
					missionControlS.popUp_location[0].SetActive(false);
					dontDestroyControl.missionOn = false;
					dontDestroyControl.bossOn = false;
					audio_click.Play();
				}
				else if (hits.collider.name == "button_close_popUp_location"){mapDragControl2S.mapMoveOn = true; popUp_map[0].SetActive(false);audio_click.Play();}
				else if (hits.collider.name == "location_comingSoon"){mapDragControl2S.mapMoveOn = false; popUp_comingSoon.SetActive(true); audio_click.Play();}
				else if (hits.collider.name == "button_close_popUp_comingSoon"){mapDragControl2S.mapMoveOn = true; popUp_comingSoon.SetActive(false);audio_click.Play();}
				else if (hits.collider.name == "button_close_popUp_buy"){mapDragControl2S.mapMoveOn = true; popUp_buy_noMoney[0].SetActive(false);audio_click.Play();}
				else if (hits.collider.name == "button_ok_message"){mapDragControl2S.mapMoveOn = true; popUp_message[0].SetActive(false); audio_cash.Play();}
				else if(hits.collider.name == "button_ok_message_mac10"){popUp_gunBuy_mac10.SetActive(false); audio_click.Play();}
				else if (hits.collider.name == "button_rewardMessageOK"){mapDragControl2S.mapMoveOn = true; popUp_reward[0].SetActive(false);audio_cash.Play();}
				else if (hits.collider.name == "button_newMapMessageOK"){mapDragControl2S.mapMoveOn = true; popUp_newMap[0].SetActive(false);audio_click.Play();}

				/*============cheat======================*/
				else if (hits.collider.name == "text_moneyP10000"){dataControlS.save_money(10000); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_moneyP100000"){dataControlS.save_money(100000); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_moneyM10000"){dataControlS.save_money(-10000); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_moneyM100"){dataControlS.save_money(-100); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_moneyZero"){dataControlS.save_money(-dataControlS.money); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_goldZero"){dataControlS.save_gold(-dataControlS.gold); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_goldP10"){dataControlS.save_gold(10); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_goldP100"){dataControlS.save_gold(100); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_goldP1000"){dataControlS.save_gold(1000); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_goldP1"){dataControlS.save_gold(1); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_goldM1"){dataControlS.save_gold(-1); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_goldM10"){dataControlS.save_gold(-10); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_goldM100"){dataControlS.save_gold(-100); moneyUpdate(); audio_cash.Play();}
				else if (hits.collider.name == "text_etcReset"){dataControlS.etcUpgradeReset(); audio_click.Play();  Application.LoadLevel("mainMenu");}
				else if (hits.collider.name == "text_gunBuyReset"){dataControlS.gunBuyReset(); audio_click.Play();  Application.LoadLevel("mainMenu");}
				else if (hits.collider.name == "text_gold1000"){dataControlS.gold1000(); audio_click.Play();}
				else if (hits.collider.name == "text_cheatOn"){PlayerPrefs.SetInt("fjjr__94ir89_9ir133",-454314279); Application.LoadLevel("mainMenu"); audio_click.Play();}
				else if (hits.collider.name == "text_popUpOn"){PlayerPrefs.SetInt("fjjr__94ir89_9ir13348jr",0); audio_click.Play();}
				else if (hits.collider.name == "text_popUpOff"){PlayerPrefs.SetInt("fjjr__94ir89_9ir13348jr",3027); audio_click.Play();}
				else if (hits.collider.name == "text_rankOff"){PlayerPrefs.SetInt("diie_cjr_iejj5_fk",1);  audio_click.Play();}
				else if (hits.collider.name == "text_tapjoy"){Application.LoadLevel("TapjoySampleScene"); audio_click.Play();}
				else if (hits.collider.name == "text_bannerOn"){PlayerPrefs.SetInt("iiekejfju_e93kfm1",1); audio_click.Play();}
				else if (hits.collider.name == "text_bannerOff"){PlayerPrefs.SetInt("iiekejfju_e93kfm1",0); audio_click.Play();}
				else if (hits.collider.name == "text_levelP"){ dataControlS.save_level(1); audio_click.Play();}
				else if (hits.collider.name == "text_levelM"){ dataControlS.save_level(-1); audio_click.Play();}
				else if (hits.collider.name == "text_adOn"){PlayerPrefs.SetInt("iiekejfju_e93kfm1",0); audio_click.Play();}
				else if (hits.collider.name == "text_adOff"){PlayerPrefs.SetInt("iiekejfju_e93kfm1",1); audio_click.Play();}
				else if (hits.collider.name == "text_day"){ dataControlS.save_days(1); text_days.text = dataControlS.days +" Days Later⋯"; audio_click.Play();}
				else if (hits.collider.name == "text_day_minus"){ dataControlS.save_days(-1); text_days.text = dataControlS.days +" Days"; audio_click.Play();}
				else if (hits.collider.name == "text_day10"){ dataControlS.save_days(10); text_days.text = dataControlS.days +" Days Later⋯"; audio_click.Play();}
				else if (hits.collider.name == "text_day_minus10"){ dataControlS.save_days(-10); text_days.text = dataControlS.days +" Days"; audio_click.Play();}

				else if (hits.collider.name == "text_playservice"){Application.LoadLevel("PlayServiceExample"); audio_click.Play();}
				
				else if(hits.collider.name == "text_reset"){ StartCoroutine(dataControlS.reset()); audio_click.Play(); Application.LoadLevel("mainMenu");}
				/*============cheat======================*/
				else if (hits.collider.name == "button_cheat"){ popUp_cheat.SetActive(true); audio_click.Play();}
				else if (hits.collider.name == "button_close_popUp_cheat"){ popUp_cheat.SetActive(false); audio_click.Play();}
				else if (hits.collider.name == "button_bannerPage"){audio_click.Play(); Application.LoadLevel("GoogleAdExample_old");}
				else if (hits.collider.name == "button_bannerStart"){audio_click.Play();gameObject.SendMessage( "bannerOn" );}
				else if (hits.collider.name == "button_bannerOn"){audio_click.Play();gameObject.SendMessage( "bannerShow");}
				else if (hits.collider.name == "button_bannerOff"){audio_click.Play();GameObject.Find("adControl").SendMessage("bannerHide");}

				else if (hits.collider.name == "button_bannerStart2"){audio_click.Play();gameObject.SendMessage( "bannerOn2" );}
				else if (hits.collider.name == "button_bannerOn2"){audio_click.Play();gameObject.SendMessage( "bannerShow2");}
				else if (hits.collider.name == "button_bannerOff2"){audio_click.Play();}

				else if (hits.collider.name == "button_tapjoy"){audio_click.Play();Application.LoadLevel("TapjoySampleScene");}


				else if (hits.collider.name == "button_inappMessageOK"){
					// Closes the purchase success popup; the rewards themselves come from the
					// store handlers that opened it.
					audio_click.Play();
					popUp_inappSuccess[0].SetActive(false);
				}
				else if (hits.collider.name == "text_score"){audio_click.Play();gameObject.SendMessage( "submitScore_", scoreTemp++);}
				else if (hits.collider.name == "text_rate"){Application.OpenURL("market://details?id=com.MibeRex.wwz1");audio_click.Play();}
				else if (hits.collider.name == "location_support"){Application.OpenURL("https://www.facebook.com/pages/MibeRex/000000000000000");audio_click.Play();}
				else if (hits.collider.name == "button_facebook"){
					// Hides both Facebook popups and stores 3 under its PlayerPrefs key before the
					// reward coroutine starts and the page opens. button_facebook2 below does the
					// same with double the reward, 10000 and 20.
					popUp_facebook[0].SetActive(false);
					popUp_facebook[1].SetActive(false);
					PlayerPrefs.SetInt("8ej8rj9__98j9i4if9__",3);

					StartCoroutine(faceBookGoods(5000, 10));
					Application.OpenURL("https://www.facebook.com/pages/MibeRex/000000000000000");
					audio_click.Play();
				}
				else if (hits.collider.name == "button_facebook2"){
					popUp_facebook[0].SetActive(false);
					popUp_facebook[1].SetActive(false);
					PlayerPrefs.SetInt("8ej8rj9__98j9i4if9__",3);
					
					StartCoroutine(faceBookGoods(10000, 20));
					Application.OpenURL("https://www.facebook.com/pages/MibeRex/000000000000000");
					audio_click.Play();
				}
				else if (hits.collider.name == "button_rate_popup"){
					// rateSave(-10) runs before the reward starts; per the rateIt summary, this
					// ends both rating prompts, so the rewarded popup is not offered again.
					popUp_rate.SetActive(false);
					dataControlS.rateSave(-10);
					
					StartCoroutine(rateGoods(5000, 10));
					Application.OpenURL("market://details?id=com.MibeRex.wwz1");
					
					audio_click.Play();
				}
				else if (hits.collider.name == "button_close_popUp_facebook"){
					popUp_facebook[0].SetActive(false);
					popUp_facebook[1].SetActive(false);
					audio_click.Play();
				}
				else if (hits.collider.name == "button_rateIt"){
					// Ends the prompts the same way as the rewarded popup, but grants nothing.
					popUp_rateIt.SetActive(false);
					Application.OpenURL("market://details?id=com.MibeRex.jumpBox");
					dataControlS.rateSave(-10);
					audio_click.Play();
				}
				else if (hits.collider.name == "button_close_popUp_rate"){
					popUp_rateIt.SetActive(false);
					audio_click.Play();
				}
				else if (hits.collider.name == "button_close_popUp_rate__"){
					popUp_rate.SetActive(false);
					audio_click.Play();
				}
				else if(hits.collider.name == "button_ok_gift"){pupUp_gift.SetActive(false); audio_cash.Play();}
				else if(hits.collider.name == "button_goSale"){
					// GameObject.Find only finds active objects, so this handler expects
					// popUp_sale to be showing when its button is tapped.
					GameObject.Find("popUp_sale").SetActive(false);
					menus[0].SetActive(false);
					menus[1].SetActive(true);
					menus[2].SetActive(false);
					// Opens on the gun after the equipped one, kept inside the sale range. For
					// example, with equip 3, lowerSaleWeapon 8 and 22 names, Clamp(4, 8, 21) gives
					// 8. With equip 21, Clamp(22, 8, 21) gives 21.
					selectWeapon = Mathf.Clamp(dataControlS.equip +1, dcControlS.lowerSaleWeapon, gunName.Length -1);
					StartCoroutine(gunSelectLogic(selectWeapon));
					upgradeLogic();
					StartCoroutine(weaponInfoUpdate(0));
					bannerOff();
					adOn = false;
					
					// Also switches the icon list to group 1 through weaponGroupChange.
					weaponGroupChange(1);
					audio_click.Play();

				}
				else if(hits.collider.name == "button_close_popUp_sale"){ GameObject.Find("popUp_sale").SetActive(false); audio_click.Play();}
				else if (hits.collider.name == "location_sale"){
					// Opens the limited packs on the first one, index 0, with map dragging stopped
					// until the close button turns it back on.
					mapDragControl2S.mapMoveOn = false;
					popUpLimitedPack(0);
					// This looks the object up by name; once hidden, a later tap finds nothing to
					// hide.
					if(dataControlS.days < 10 && GameObject.Find("text_remove_ads__")) GameObject.Find("text_remove_ads__").SetActive(false);
					
					audio_click.Play();
					
				}else if(hits.collider.name == "button_close_popUp_limitedPack"){mapDragControl2S.mapMoveOn = true; popUp_limitedPack[0].SetActive(false);audio_click.Play();}
				else if(hits.collider.name == "pack_1"){gameObject.SendMessage("inapp_starterPack"); audio_click.Play();}
				else if(hits.collider.name == "pack_2"){gameObject.SendMessage("inapp_seniorPack"); audio_click.Play();}
				else if(hits.collider.name == "pack_3"){gameObject.SendMessage("inapp_expertPack"); audio_click.Play();}
				else if(hits.collider.name == "pack_4"){gameObject.SendMessage("inapp_bigSalePack"); audio_click.Play();}
				else if(hits.collider.name == "pack_5"){gameObject.SendMessage("inapp_allGunsPack"); audio_click.Play();}
				else if(hits.collider.name == "pack_6"){gameObject.SendMessage("inapp_upgradeAllGuns"); audio_click.Play();}
				else if(hits.collider.name == "pack_7"){gameObject.SendMessage("inapp_upgradeAllAbilities"); audio_click.Play();}
				else if(hits.collider.name == "pack_8"){gameObject.SendMessage("inapp_freeItemPack"); audio_click.Play();}

				else if(hits.collider.name == "limitedPack_arrow_left"){ limitedPackMove(-1); audio_click.Play();}
				else if(hits.collider.name == "limitedPack_arrow_right"){ limitedPackMove(1); audio_click.Play();}
				else if(hits.collider.name == "button_salesRank"){popUp_limitedPackRank.SetActive(true); audio_click.Play();}
				else if(hits.collider.name == "button_close_popUp_limitedPackRank"){popUp_limitedPackRank.SetActive(false); audio_click.Play();}
				else if (hits.collider.name == "location_games"){mapDragControl2S.mapMoveOn = false; popUp_games[0].SetActive(true);audio_click.Play();}
				else if (hits.collider.name == "button_close_popUp_games"){mapDragControl2S.mapMoveOn = true; popUp_games[0].SetActive(false); audio_click.Play();}
				else if (hits.collider.name == "game_1"){Application.OpenURL("https://play.google.com/store/apps/details?id=com.MibeRex.ClumsyBird2014"); audio_click.Play();}
				else if (hits.collider.name == "game_2"){Application.OpenURL("https://play.google.com/store/apps/details?id=com.MibeRex.jumpBox");audio_click.Play();}
				else if (hits.collider.name == "game_3"){Application.OpenURL("https://play.google.com/store/apps/details?id=com.MibeRex.ScubaDog"); audio_click.Play();}

				else if(hits.collider.name == "buy_noMoney"){
					// Requests the store product for the popup's selProduct, then closes the popup
					// whatever the index.
					if(selProduct == 0) gameObject.SendMessage("inapp_gold_140");
					else if(selProduct == 1) gameObject.SendMessage("inapp_gold_300");
					else if(selProduct == 2) gameObject.SendMessage("inapp_gold_1050");
					else if(selProduct == 3) gameObject.SendMessage("inapp_gold_2125");
					else if(selProduct == 4) gameObject.SendMessage("inApp_money_70000");
					else if(selProduct == 5) gameObject.SendMessage("inApp_money_150000");
					else if(selProduct == 6) gameObject.SendMessage("inApp_money_525000");
					else if(selProduct == 7) gameObject.SendMessage("inApp_money_887500");
					popUp_buy_noMoney[0].SetActive(false);
					audio_click.Play();
				}

				else if(hits.collider.name == "menu1_item"){
					
					// The consumable buttons share one pattern. With the free-items PlayerPrefs
					// flag set, the items are granted at no cost. Otherwise the gold is charged
					// when the balance covers it, else a popup shows the shortfall. For example,
					// with 20 gold this pack shows 30 GOLD MORE. Prices run 50, 17, 33, 24, 11, 8,
					// 4 and 3 for menu1 to menu8.
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_grenade(10);
						dataControlS.save_healthKit(10);
						subWeaponUpdate();
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 50){
						dataControlS.save_gold(-50);
						moneyUpdate();
						dataControlS.save_grenade(10);
						dataControlS.save_healthKit(10);
						subWeaponUpdate();
						audio_cash.Play();
					}else{
						popUp_noGold_( "NOT ENOUGH GOLD!", 50 - dataControlS.gold, " GOLD MORE.", 1, 155,0);
						audio_error.Play();
					}
				}else if(hits.collider.name == "menu2_item"){
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_grenade(3);
						dataControlS.save_healthKit(3);
						subWeaponUpdate();
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 17){
						dataControlS.save_gold(-17);
						moneyUpdate();
						dataControlS.save_grenade(3);
						dataControlS.save_healthKit(3);
						subWeaponUpdate();
						audio_cash.Play();
					}else{
						popUp_noGold_( "NOT ENOUGH GOLD!", 17 - dataControlS.gold, " GOLD MORE.", 1, 155,0);
						audio_error.Play();
					}
					
				}else if(hits.collider.name == "menu3_item"){
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_grenade(10);
						subWeaponUpdate();
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 33){
						dataControlS.save_gold(-33);
						moneyUpdate();
						dataControlS.save_grenade(10);
						subWeaponUpdate();
						audio_cash.Play();
					}else{
						popUp_noGold_( "NOT ENOUGH GOLD!", 33 - dataControlS.gold, " GOLD MORE.", 1, 155,0);
						audio_error.Play();
					}
					
				}else if(hits.collider.name == "menu4_item"){
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_healthKit(10);
						subWeaponUpdate();
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 24){
						dataControlS.save_gold(-24);
						moneyUpdate();
						dataControlS.save_healthKit(10);
						subWeaponUpdate();
						audio_cash.Play();
					}else{
						popUp_noGold_( "NOT ENOUGH GOLD!", 24 - dataControlS.gold,  " GOLD MORE.", 1, 155,0);
						audio_error.Play();
					}
					
				}else if(hits.collider.name == "menu5_item"){
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_grenade(3);
						subWeaponUpdate();
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 11){
						dataControlS.save_gold(-11);
						moneyUpdate();
						dataControlS.save_grenade(3);
						subWeaponUpdate();
						audio_cash.Play();
					}else{
						popUp_noGold_( "NOT ENOUGH GOLD!", 11 - dataControlS.gold,  " GOLD MORE.", 1, 155,0);
						audio_error.Play();
					}
					
				}else if(hits.collider.name == "menu6_item"){
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_healthKit(3);
						subWeaponUpdate();
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 8){
						dataControlS.save_gold(-8);
						moneyUpdate();
						dataControlS.save_healthKit(3);
						subWeaponUpdate();
						audio_cash.Play();
					}else{
						popUp_noGold_( "NOT ENOUGH GOLD!", 8 - dataControlS.gold,  " GOLD MORE.", 1, 155,0);
						audio_error.Play();
					}
					
				}else if(hits.collider.name == "menu7_item"){
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_grenade(1);
						subWeaponUpdate();
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 4){
						dataControlS.save_gold(-4);
						moneyUpdate();
						dataControlS.save_grenade(1);
						subWeaponUpdate();
						audio_cash.Play();
					}else{
						popUp_noGold_( "NOT ENOUGH GOLD!", 4 - dataControlS.gold,  " GOLD MORE.", 1, 155,0);
						audio_error.Play();
					}
					
				}else if(hits.collider.name == "menu8_item"){
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_healthKit(1);
						subWeaponUpdate();
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 3){
						dataControlS.save_gold(-3);
						moneyUpdate();
						dataControlS.save_healthKit(1);
						subWeaponUpdate();
						audio_cash.Play();
					}else{
						popUp_noGold_( "NOT ENOUGH GOLD!", 3 - dataControlS.gold,  "G MORE.", 1, 155,0);
						audio_error.Play();
					}
					
				}
				
				else if (hits.collider.name == "button_goBank"){
					
					// Closes the shortfall popup and opens the bank. The ready-to-play popup is
					// hidden only when Find sees it active.
					popUp_buy_noMoney[0].SetActive(false);
					goBank();
					if(GameObject.Find("popUp_readyToPlay")) popUp_play[0].SetActive(false);
					audio_click.Play();
				}
				
				else if(hits.collider.name == "menu1_etc"){
					// The ability tab charges flat prices for infinite bullets, 1000, and no
					// reload, 500. The other ability buttons charge the price dataControl holds at
					// the tap, and etcUpdate refreshes the labels afterward.
					if(dataControlS.gold >= 1000){
						dataControlS.save_gold(-1000);
						moneyUpdate();
						dataControlS.save_infiniteBullet(1);
						audio_cash.Play();
						etcUpdate();
					}
					else {popUp_noGold_( "NOT ENOUGH GOLD!", 1000 - dataControlS.gold, " GOLD MORE.", 1, 1050,2); audio_error.Play();}
				}else if(hits.collider.name == "menu2_etc"){
					if(dataControlS.gold >= 500){
						dataControlS.save_gold(-500);
						moneyUpdate();
						dataControlS.save_noReload(1);
						audio_cash.Play();
						etcUpdate();
					}
					else {popUp_noGold_( "NOT ENOUGH GOLD!", 500 - dataControlS.gold,  " GOLD MORE.", 1, 1050,2); audio_error.Play();}
				}else if(hits.collider.name == "menu0_etc"){
					// The armor price is read again on each tap, so after save_armor the next tap
					// uses whatever price dataControl then holds.
					if(dataControlS.gold >= dataControlS.price_armor){
						dataControlS.save_gold(-dataControlS.price_armor);
						moneyUpdate();
						dataControlS.save_armor(1);
						audio_cash.Play();
						etcUpdate();
					}
					else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_armor - dataControlS.gold,  " GOLD MORE.", 1, 375,1); audio_error.Play();}
				}else if(hits.collider.name == "menu3_etc"){
					if(dataControlS.gold >= dataControlS.price_power){
						dataControlS.save_gold(-dataControlS.price_power);
						moneyUpdate();
						dataControlS.save_power(1);
						audio_cash.Play();
						etcUpdate();
					}
					
					else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_power - dataControlS.gold,  " GOLD MORE.", 1, 375,1); audio_error.Play();}
				}
				else if(hits.collider.name == "menu4_etc"){
					if(dataControlS.gold >= dataControlS.price_fireRate){
						dataControlS.save_gold(-dataControlS.price_fireRate);
						moneyUpdate();
						dataControlS.save_fireRate(1);
						audio_cash.Play();
						etcUpdate();
					}
					
					else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_fireRate - dataControlS.gold, " GOLD MORE.", 1, 375,1); audio_error.Play();}
				}
				else if(hits.collider.name == "menu5_etc"){
					if(dataControlS.gold >= dataControlS.price_doubleXP){
						dataControlS.save_gold(-dataControlS.price_doubleXP);
						moneyUpdate();
						dataControlS.save_doubleXP(1);
						audio_cash.Play();
						etcUpdate();
					}
					else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_doubleXP - dataControlS.gold, " GOLD MORE.", 1, 375,1); audio_error.Play();}
				}
				else if(hits.collider.name == "menu6_etc"){
					if(dataControlS.gold >= dataControlS.price_doubleCash){
						dataControlS.save_gold(-dataControlS.price_doubleCash);
						moneyUpdate();
						dataControlS.save_doubleCash(1);
						audio_cash.Play();
						etcUpdate();
					}
					
					else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_doubleCash - dataControlS.gold, " GOLD MORE.", 1, 375,1); audio_error.Play();}
				}
				else if(hits.collider.name == "menu7_etc"){
					if(dataControlS.gold >= dataControlS.price_magazine){
						dataControlS.save_gold(-dataControlS.price_magazine);
						moneyUpdate();
						dataControlS.save_magazine(1);
						audio_cash.Play();
						etcUpdate();
					}
					
					else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_magazine - dataControlS.gold, " GOLD MORE.", 1, 375,1); audio_error.Play();}
				}
				else if(hits.collider.name == "menu8_etc"){
					if(dataControlS.gold >= dataControlS.price_magazine){
						dataControlS.save_gold(-dataControlS.price_magazine);
						moneyUpdate();
						dataControlS.save_magazine(1);
						audio_cash.Play();
						etcUpdate();
					}
					
					else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_magazine - dataControlS.gold, " GOLD MORE.", 1, 375,1); audio_error.Play();}
				}
				else if (hits.collider.name == "menu_item_help1"){ itemHelpLogic(1);  audio_click.Play();}
				else if (hits.collider.name == "menu_item_help2"){ itemHelpLogic(2);  audio_click.Play();}
				else if (hits.collider.name == "menu_item_help3"){ itemHelpLogic(3);  audio_click.Play();}
				else if (hits.collider.name == "menu_item_help4"){ itemHelpLogic(4);  audio_click.Play();}
				else if (hits.collider.name == "menu_item_help5"){ itemHelpLogic(5);  audio_click.Play();}
				else if (hits.collider.name == "menu_item_help6"){ itemHelpLogic(6);  audio_click.Play();}
				else if (hits.collider.name == "menu_item_help7"){ itemHelpLogic(7);  audio_click.Play();}
				else if (hits.collider.name == "menu_item_help8"){ itemHelpLogic(8);  audio_click.Play();}
				else if (hits.collider.name == "popUp_close_desc"){popUp_itemHelp[0].SetActive(false);audio_click.Play();}
				else if (hits.collider.name == "button_earnMoneyVideo"){GameObject.Find("mainGUI").SendMessage("adShow");}
				
				else if(hits.collider.name == "menu1_bank"){gameObject.SendMessage("inapp_gold_2125"); audio_click.Play();}
				else if(hits.collider.name == "menu2_bank"){gameObject.SendMessage("inapp_gold_1050"); audio_click.Play();}
				else if(hits.collider.name == "menu3_bank"){gameObject.SendMessage("inapp_gold_300"); audio_click.Play();}
				else if(hits.collider.name == "menu4_bank"){gameObject.SendMessage("inapp_gold_50"); audio_click.Play();}
				else if(hits.collider.name == "menu5_bank"){gameObject.SendMessage("inApp_money_887500"); audio_click.Play();}
				else if(hits.collider.name == "menu6_bank"){gameObject.SendMessage("inApp_money_525000"); audio_click.Play();}
				else if(hits.collider.name == "menu7_bank"){gameObject.SendMessage("inApp_money_150000"); audio_click.Play();}
				else if(hits.collider.name == "menu8_bank"){gameObject.SendMessage("inApp_money_25000"); audio_click.Play();}
				else if(hits.collider.name == "menu9_bank"){gameObject.SendMessage("inapp_gold_140"); audio_click.Play();}
				else if(hits.collider.name == "menu10_bank"){gameObject.SendMessage("inApp_money_70000"); audio_click.Play();}

				else if (hits.collider.name == "button_buyNoAds"){

					gameObject.SendMessage("inapp_noAds_30gold");
					popUp_noAds.SetActive(false);
					audio_click.Play();
					
				}else if (hits.collider.name == "location_noAd"){mapDragControl2S.mapMoveOn = false; popUp_noAds.SetActive(true); audio_click.Play();}
				else if (hits.collider.name == "button_close_popUp_noAds"){mapDragControl2S.mapMoveOn = true; popUp_noAds.SetActive(false);audio_click.Play();}
				
				else if(hits.collider.name == "icon_weapon1"){ StartCoroutine(gunSelectLogic(0)); gunName_(0);  audio_click.Play();}
				else if(hits.collider.name == "icon_weapon2"){ StartCoroutine(gunSelectLogic(1)); gunName_(1);  audio_click.Play();}
				else if(hits.collider.name == "icon_weapon3"){ StartCoroutine(gunSelectLogic(2)); gunName_(2); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon4"){ StartCoroutine(gunSelectLogic(3)); gunName_(3); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon5"){ StartCoroutine(gunSelectLogic(4)); gunName_(4); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon6"){ StartCoroutine(gunSelectLogic(5)); gunName_(5); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon7"){ StartCoroutine(gunSelectLogic(6)); gunName_(6); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon8"){ StartCoroutine(gunSelectLogic(7)); gunName_(7); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon9"){ StartCoroutine(gunSelectLogic(8)); gunName_(8); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon10"){ StartCoroutine(gunSelectLogic(9)); gunName_(9); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon11"){ StartCoroutine(gunSelectLogic(10)); gunName_(10); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon12"){ StartCoroutine(gunSelectLogic(11)); gunName_(11); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon13"){ StartCoroutine(gunSelectLogic(12)); gunName_(12); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon14"){ StartCoroutine(gunSelectLogic(13)); gunName_(13); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon15"){ StartCoroutine(gunSelectLogic(14)); gunName_(14); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon16"){ StartCoroutine(gunSelectLogic(15)); gunName_(15); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon17"){ StartCoroutine(gunSelectLogic(16)); gunName_(16); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon18"){ StartCoroutine(gunSelectLogic(17)); gunName_(17); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon19"){ StartCoroutine(gunSelectLogic(18)); gunName_(18); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon20"){ StartCoroutine(gunSelectLogic(19)); gunName_(19); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon21"){ StartCoroutine(gunSelectLogic(20)); gunName_(20); audio_click.Play();}
				else if(hits.collider.name == "icon_weapon22"){ StartCoroutine(gunSelectLogic(21)); gunName_(21); audio_click.Play();}
				else if (hits.collider.name == "button_down"){ moveWeapon(1);  audio_click.Play();}
				else if (hits.collider.name == "button_up"){  moveWeapon(-1);  audio_click.Play();}
				
				else if (hits.collider.name == "menu_item_selection1"){ moveWeapon(1);  audio_click.Play();}
				
				else if (hits.collider.name == "button_upgrade"){
					// priceTemp is the sale price in gold, truncated by the int cast. For example,
					// a gunPrice of 200 with salePer 30 gives (int)(200 - 200 * 0.3) = 140. With
					// no sale, it equals gunPrice.
					priceTemp = (int)(dataControlS.gunPrice[selectWeapon] - dataControlS.gunPrice[selectWeapon] * (dcControlS.salePer*0.01f));
					// An upgrade_weapon of -1 marks an unowned gun, which is priced for purchase.
					// Owned guns fall through to the tier upgrades below.
					if (dataControlS.upgrade_weapon[selectWeapon] == -1 ) {
						if( dataControlS.level >= gunBuyLevel[selectWeapon]){
							// The first two guns, indices 0 and 1, are priced in money and never
							// discounted. Guns from lowerSaleWeapon up use the sale priceTemp in
							// gold, and the guns between them pay full gunPrice in gold.
							if(selectWeapon <2 && dataControlS.gunPrice[selectWeapon] <= dataControlS.money){
								popUp_buy_gun[0].SetActive(true); 
								popUp_buy_gun[1].GetComponent<TextMesh>().text = "BUY GUN?";
							}else if(selectWeapon < 2 ){
								popUp_noGold_("NOT ENOUGH MONEY!", (dataControlS.gunPrice[selectWeapon]) - dataControlS.money, " $ MORE.", 0,140000,4);
								print("priceTemp : " + priceTemp);
							}else if(selectWeapon >= dcControlS.lowerSaleWeapon){
								if(priceTemp <= dataControlS.gold){
									popUp_buy_gun[0].SetActive(true); 
									popUp_buy_gun[1].GetComponent<TextMesh>().text = "BUY GUN?";
								}else{
									popUp_noGold_("NOT ENOUGH GOLD!", priceTemp - dataControlS.gold, " GOLD MORE.", 1,375,1);
									print("priceTemp : " + priceTemp);
								}
								
							}else if(dataControlS.gunPrice[selectWeapon] <= dataControlS.gold){
								popUp_buy_gun[0].SetActive(true); 
								popUp_buy_gun[1].GetComponent<TextMesh>().text = "BUY GUN?";
							}else{
								popUp_noGold_("NOT ENOUGH GOLD!", (dataControlS.gunPrice[selectWeapon]) - dataControlS.gold, " GOLD MORE.", 1,375,1);
								print("priceTemp : " + priceTemp);
							}
						}else{
							
							// Below gunBuyLevel the gun can still be bought, but the unlock
							// multiplier raises its price, with the same three price groups as
							// above.
							if(selectWeapon < 2){
								// The unlock check scales the price by gunUnlockPriceMult, as the buy
								// charges it. For example, a price of 1000 with a multiplier of 1.5
								// must be covered by 1500.
								if((int)(dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult) <= dataControlS.money){
									popUp_buy_gun[0].SetActive(true); 
									popUp_buy_gun[1].GetComponent<TextMesh>().text = "UNLOCK & BUY GUN?";
								}else{
									popUp_noGold_("NOT ENOUGH MONEY!", (int)(dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult) - dataControlS.money, " $ MORE.", 0,140000,4);
								}
							}else if(selectWeapon >= dcControlS.lowerSaleWeapon){
								// For sale guns, only the base is discounted and the unlock extra
								// stays at full price. For example, gunPrice 200, salePer 30 and
								// multiplier 1.5 give 140 + 200 * 0.5 = 240 gold.
								if((priceTemp + (dataControlS.gunPrice[selectWeapon] * (dataControlS.gunUnlockPriceMult - 1))) <= dataControlS.gold){
									popUp_buy_gun[0].SetActive(true); 
									popUp_buy_gun[1].GetComponent<TextMesh>().text = "UNLOCK & BUY GUN?";
								}else{
									popUp_noGold_("NOT ENOUGH GOLD!", (int)((priceTemp + (dataControlS.gunPrice[selectWeapon] * (dataControlS.gunUnlockPriceMult - 1))) - dataControlS.gold), " GOLD MORE.", 1,375,1);
								}
								
							}else{
								if((int)(dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult) <= dataControlS.gold){
									popUp_buy_gun[0].SetActive(true); 
									popUp_buy_gun[1].GetComponent<TextMesh>().text = "UNLOCK & BUY GUN?";
								}else{
									popUp_noGold_("NOT ENOUGH GOLD!", (int)(dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult) - dataControlS.gold, " GOLD MORE.", 1,375,1);
								}
							}
						}
						
					}else if (dataControlS.upgrade_weapon[selectWeapon] == 0 ) {
						// Owned tiers 0 to 3 use upgradePrice_1 to upgradePrice_4 in money. At
						// tier 4 no branch matches, so no confirm popup opens.
						if(upgradePrice_1[selectWeapon] <= dataControlS.money){
							popUp_buy_gun[0].SetActive(true); 
							popUp_buy_gun[1].GetComponent<TextMesh>().text = "UPGRADE GUN?";
						}else{	popUp_noGold_( "NOT ENOUGH MONEY!", (upgradePrice_1[selectWeapon]) - dataControlS.money, " $ MORE.", 0,140000,4);}
					} else if (dataControlS.upgrade_weapon[selectWeapon] == 1 ) {
						if(upgradePrice_2[selectWeapon] <= dataControlS.money){
							popUp_buy_gun[0].SetActive(true);
							popUp_buy_gun[1].GetComponent<TextMesh>().text = "UPGRADE GUN?";
						}else{	popUp_noGold_( "NOT ENOUGH MONEY!", (upgradePrice_2[selectWeapon]) - dataControlS.money, " $ MORE.", 0,140000,4);}
					} else if (dataControlS.upgrade_weapon[selectWeapon] == 2 ) {
						if(upgradePrice_3[selectWeapon] <= dataControlS.money){
							popUp_buy_gun[0].SetActive(true);
							popUp_buy_gun[1].GetComponent<TextMesh>().text = "UPGRADE GUN?";
						}else{	popUp_noGold_( "NOT ENOUGH MONEY!", (upgradePrice_3[selectWeapon]) - dataControlS.money, " $ MORE.", 0,140000,4);}
					} else if (dataControlS.upgrade_weapon[selectWeapon] == 3 ) {
						if(upgradePrice_4[selectWeapon] <= dataControlS.money){
							popUp_buy_gun[0].SetActive(true);
							popUp_buy_gun[1].GetComponent<TextMesh>().text = "UPGRADE GUN?";
						}else{	popUp_noGold_( "NOT ENOUGH MONEY!", (upgradePrice_4[selectWeapon]) - dataControlS.money, " $ MORE.", 0,140000,4);}
					}
					// Plays the click on every path, including the ones that opened a shortfall
					// popup.
					audio_click.Play();
					
					// The earn button is started only when the selected gun is the equipped one,
					// and turned off for any other gun.
					if(selectWeapon == dataControlS.equip) StartCoroutine( GameObject.Find("earnManagerMain").GetComponent<earnControl_main>().earnStart(selectWeapon) );
					else GameObject.Find("earnManagerMain").GetComponent<earnControl_main>().earnButtonOff();
				}
				
				else if (hits.collider.name == "button_close_popUp_buy_gun"){
					// Closes the confirm popup without a sound or any change; priceTemp keeps its
					// last value.
					popUp_buy_gun[0].SetActive(false);
					
				}
				else if (hits.collider.name == "button_buy_gun"){
					
					// This repeats button_upgrade's branching to charge the same amounts without
					// checking the balance again; it relies on the popup having opened only when
					// the balance covered the price. For sale guns it charges the stored
					// priceTemp.
					if (dataControlS.upgrade_weapon[selectWeapon] == -1 ) {
						if( dataControlS.level >= gunBuyLevel[selectWeapon]){
							
							if(selectWeapon <2){
								dataControlS.save_money( -dataControlS.gunPrice[selectWeapon]);
								// save_upgrade_weapon(gun, 1) is the same call for buying and for
								// every tier raise.
								dataControlS.save_upgrade_weapon(selectWeapon,1);
								StartCoroutine(weaponInfoUpdate(1));
							}else if(selectWeapon >= dcControlS.lowerSaleWeapon){
								dataControlS.save_gold( -priceTemp);
								dataControlS.save_upgrade_weapon(selectWeapon,1);
								StartCoroutine(weaponInfoUpdate(1));
							}else{
								dataControlS.save_gold( -dataControlS.gunPrice[selectWeapon]);
								dataControlS.save_upgrade_weapon(selectWeapon,1);
								StartCoroutine(weaponInfoUpdate(1));
							}
							
						}else{
							
							if(selectWeapon <2){
								// This charges the unlock price the check above covers, truncated
								// by the int cast. For example, a price of 1000 with a multiplier
								// of 1.5 charges 1500.
								dataControlS.save_money( (int)((-dataControlS.gunPrice[selectWeapon]) * dataControlS.gunUnlockPriceMult));
								dataControlS.save_upgrade_weapon(selectWeapon,1);
								StartCoroutine(weaponInfoUpdate(1));
							}else if(selectWeapon >= dcControlS.lowerSaleWeapon){
								// Charges the discounted base plus the full-price unlock extra,
								// truncated once after the sum. With the earlier example, that is
								// -240.
								dataControlS.save_gold( (int)(- (priceTemp + (dataControlS.gunPrice[selectWeapon] * (dataControlS.gunUnlockPriceMult - 1)))));
								dataControlS.save_upgrade_weapon(selectWeapon,1);
								StartCoroutine(weaponInfoUpdate(1));
							}else{
								dataControlS.save_gold( (int)((-dataControlS.gunPrice[selectWeapon]) * dataControlS.gunUnlockPriceMult));
								dataControlS.save_upgrade_weapon(selectWeapon,1);
								StartCoroutine(weaponInfoUpdate(1));
							}
						}
						
					}else if (dataControlS.upgrade_weapon[selectWeapon] == 0 ) {
						dataControlS.save_money( -upgradePrice_1[selectWeapon]);
						dataControlS.save_upgrade_weapon(selectWeapon,1);
						// The second argument to gunChange is the tier reached, 1 to 4, and true
						// is passed each time; weaponInfoUpdate_now then redraws the current bars.
						gunControl_groupS.gunChange(selectWeapon,1, true);
						StartCoroutine(weaponInfoUpdate_now(1));
						
					} else if (dataControlS.upgrade_weapon[selectWeapon] == 1 ) {
						dataControlS.save_money( -upgradePrice_2[selectWeapon]);
						dataControlS.save_upgrade_weapon(selectWeapon,1);
						gunControl_groupS.gunChange(selectWeapon,2, true);
						StartCoroutine(weaponInfoUpdate_now(1));
					} else if (dataControlS.upgrade_weapon[selectWeapon] == 2 ) {
						dataControlS.save_money( -upgradePrice_3[selectWeapon]);
						dataControlS.save_upgrade_weapon(selectWeapon,1);
						gunControl_groupS.gunChange(selectWeapon,3, true);
						StartCoroutine(weaponInfoUpdate_now(1));
					} else if (dataControlS.upgrade_weapon[selectWeapon] == 3 ) {
						dataControlS.save_money( -upgradePrice_4[selectWeapon]);
						dataControlS.save_upgrade_weapon(selectWeapon,1);
						gunControl_groupS.gunChange(selectWeapon,4, true);
						StartCoroutine(weaponInfoUpdate_now(1));
					} else if (dataControlS.upgrade_weapon[selectWeapon] == 4 ) {
						// A gun already at tier 4 is charged nothing here and its stats are just
						// redrawn.
						StartCoroutine(weaponInfoUpdate_now(1));
					}
					audio_cash.Play();
					popUp_buy_gun[0].SetActive(false);
					// On every path, upgradeLogic and moneyUpdate run after the confirm popup is
					// hidden, so the buttons and balances shown match the saved data.
					upgradeLogic();
					moneyUpdate();
				}else if (hits.collider.name == "button_equip"){
					popUp_buy_gun[0].SetActive(false);
					// Tapping equip on the gun already equipped resets the equipped index to 0,
					// gun 0, instead of keeping it.
					if(dataControlS.equip == selectWeapon){
						dataControlS.save_equip(0);
					}
					else {
						dataControlS.save_equip(selectWeapon);
					}
					audio_equip.Play();
					upgradeLogic();
					sealLogic();
				}else if (hits.collider.name == "button_ammo"){
					// Each purchase adds 25 rounds at ammoPrice for the selected gun. The earn
					// button update below runs whether or not the purchase went through.
					if(dataControlS.ammoPrice[selectWeapon] <= dataControlS.money){
						dataControlS.save_ammo(selectWeapon, 25);
						dataControlS.save_money(-dataControlS.ammoPrice[selectWeapon]);
						audio_cash.Play();
						StartCoroutine(weaponInfoUpdate(0));
						moneyUpdate();
					}else{
						popUp_noGold_("NOT ENOUGH MONEY!", dataControlS.ammoPrice[selectWeapon] - dataControlS.money, " $ MORE.", 0,140000,4);
						audio_error.Play();
					}
					if(selectWeapon == dataControlS.equip) StartCoroutine( GameObject.Find("earnManagerMain").GetComponent<earnControl_main>().earnStart(selectWeapon) );
					else GameObject.Find("earnManagerMain").GetComponent<earnControl_main>().earnButtonOff();
				}else if (hits.collider.name == "button_enter"){
					// Until gun 0 is owned, the play flow is blocked and a popup is shown instead.
					if(!(dataControlS.upgrade_weapon[0]>=0)) popUp_gunBuy_mac10.SetActive(true);
					else {
						
						if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") <1 && !dontDestroyControlS.mainPopUpCheck_play){
							dontDestroyControlS.mainPopUpCheck_play = true;
							// Up to day 4 the ad popup is always requested. Later, Random.Range(0,
							// 100) > 70 passes for 71 to 99, which is 29 chances in 100.
							if(dataControlS.days < 5){GameObject.Find("Chartboost").SendMessage("chartPopUp");}
							else if(Random.Range(0,100) > 70){GameObject.Find("Chartboost").SendMessage("chartPopUp");}
						}
						// Resets the ready-screen panel choice, and hides every ready panel,
						// before the popup is shown.
						menuNumber_ready = -1;
						readyToPlayLogic();
						etcUpdate_ready();
						for(var i=0; i < menus_ready.Length; i++) menus_ready[i].SetActive(false);
						
						audio_click.Play();
						
						print("startCheck : " + dataControlS.startCheck);
						
						// At tutorial stage 4, the first time the ready screen opens it gives 13
						// gold, shows helps[29] and saves stage 5, so the grant happens once.
						if(dataControlS.startCheck == 4){
							print ("start4");
							helps[29].SetActive(true);
							dataControlS.save_gold(13);
							moneyUpdate();
							audio_cash.Play();
							mapDragControl2S.mapMoveOn = false;
							dataControlS.startCheckSave_(5);
						}
						
					}
				}else if (hits.collider.name == "button_recommend"){
					delGuns();
					popUp_play[0].SetActive(false);
					menus[0].SetActive(false);
					menus[1].SetActive(true);
					menus[2].SetActive(false);
					// Opens the weapon shop on the recommended gun; the steps after it match the
					// weapon shop handler.
					selectWeapon = recommend;
					
					StartCoroutine(gunSelectLogic(recommend));
					upgradeLogic();
					StartCoroutine(weaponInfoUpdate(0));
					
					bannerOff();
					adOn = false;
					
					gunIconMove(selectWeapon);
					audio_click.Play();

				}else if (hits.collider.name == "button_buyAmmo_play"){
					// Buys 25 rounds for the equipped-gun index, not selectWeapon, and writes the
					// new total into the ready popup's ammo label, popUp_play[3].
					if(dataControlS.ammoPrice[equippped] <= dataControlS.money){
						dataControlS.save_ammo(equippped, 25);
						dataControlS.save_money(-dataControlS.ammoPrice[equippped]);
						audio_cash.Play();
						popUp_play[3].GetComponent<TextMesh>().text = dataControlS.wholeAmmo[equippped].ToString("N0");
						moneyUpdate();
					}else{
						popUp_noGold_("NOT ENOUGH MONEY!", dataControlS.ammoPrice[equippped] - dataControlS.money, " $ MORE.", 0,140000,4);
					}
					
				}else if (hits.collider.name == "button_close_popUp_play"){
					// Closing the ready popup restores map dragging and removes the gun models
					// shown with it.
					popUp_play[0].SetActive(false);
					mapDragControl2S.mapMoveOn = true;
					delGuns();
					audio_click.Play();
				}else if (hits.collider.name == "button_grenade_play"){
					// On the ready screen, grenades cost 11 gold for 3 and health kits 8 gold for
					// 3, the same as the shop's menu5 and menu6. The counts appear in
					// popUp_play[4] and [5].
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_grenade(3);
						popUp_play[4].GetComponent<TextMesh>().text = dataControlS.grenade.ToString("N0");
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 11){
						dataControlS.save_gold(-11);
						moneyUpdate();
						dataControlS.save_grenade(3);
						popUp_play[4].GetComponent<TextMesh>().text = dataControlS.grenade.ToString("N0");
						audio_cash.Play();
					}else{
						popUp_noGold_("NOT ENOUGH GOLD!", 11 - dataControlS.gold, " GOLD MORE.", 1, 375, 1);
					}
				}else if (hits.collider.name == "button_healthKit_play"){
					if(PlayerPrefs.GetInt("8ejjrue**^%hh__") > 0){
						dataControlS.save_healthKit(3);
						popUp_play[5].GetComponent<TextMesh>().text = dataControlS.healthKit.ToString("N0");
						audio_cash.Play();
					}
					else if(dataControlS.gold >= 8){
						dataControlS.save_gold(-8);
						moneyUpdate();
						dataControlS.save_healthKit(3);
						popUp_play[5].GetComponent<TextMesh>().text = dataControlS.healthKit.ToString("N0");
						audio_cash.Play();
					}else{
						popUp_noGold_("NOT ENOUGH GOLD!", 8 - dataControlS.gold, " GOLD MORE.", 1, 375, 1);
					}
					
				}else if (hits.collider.name == "button_play"){
					// Starts a normal battle, using the dontDestroyControl map choice set when the
					// location was tapped.
					loadingOBJ.SetActive(true);
					text_loading[Random.Range(0, text_loading.Length)].SetActive(true);

					bannerOff();
					bannerOff();
					bannerOff();
					System.GC.Collect();
					StartCoroutine(loadGameLevel());
					
				}else if (hits.collider.name == "button_freeGold"){
					// Opens the offers wall through a component on an object found by name;
					// button_tapjoyOK and button_tapjoyGo ask it for earned points.
					GameObject.Find("TapjoyPlugin").SendMessage("showOffers_");
					popUp_buy_noMoney[0].SetActive(false);
					audio_click.Play();
					
				}else if (hits.collider.name == "button_tapjoyOK"){
					GameObject.Find("TapjoyPlugin").SendMessage("getTapPoint");
					popUp_tapjoy.SetActive(false);
					audio_click.Play();
					
				}else if (hits.collider.name == "button_tapjoyGo"){
					GameObject.Find("TapjoyPlugin").SendMessage("getTapPoint");
					GameObject.Find("TapjoyPlugin").SendMessage("showOffers_");
					popUp_tapjoy.SetActive(false);
					audio_click.Play();
					
				}else if(hits.collider.name == "location_gambling"){
					// The gambling panel is reset and dealt each time it opens. The prizes popup
					// is shown automatically only the first time, tracked by a PlayerPrefs value
					// set from 0 to 1.
					gameblingOBJ.SetActive(true);
					gameblingOBJ.GetComponent<cardGamblingControl>().modeSelect();
					gameblingOBJ.GetComponent<cardGamblingControl>().cardStart();
					if(PlayerPrefs.GetInt("dkd93ii_did_di9834") == 0){
						PlayerPrefs.SetInt("dkd93ii_did_di9834",1);
						popUp_prizes.SetActive(true);
					}
					mapDragControl2S.mapMoveOn = false;
					audio_click.Play();
				}else if(hits.collider.name == "button_gambling_close"){
					gameblingOBJ.SetActive(false);
					gameblingOBJ.GetComponent<cardGamblingControl>().destroyCard();
					moneyUpdate();
					subWeaponUpdate();
					mapDragControl2S.mapMoveOn = true;
					audio_click.Play();
				}else if(hits.collider.name == "button_gambling_replay"){
					gameblingOBJ.GetComponent<cardGamblingControl>().replay();
					mapDragControl2S.mapMoveOn = false;
					audio_click.Play();
				}else if(hits.collider.name == "card1"){
					// With gamblingCheck at 0, each card costs 3 gold, and gold > 2 means at least
					// 3. With any other value the card is played free. card2 to card4 follow the
					// same rule.
					if(dataControlS.gamblingCheck == 0){
						if(dataControlS.gold > 2){
							StartCoroutine(gameblingOBJ.GetComponent<cardGamblingControl>().card1());
							dataControlS.save_gold(-3);
							moneyUpdate();
							audio_click.Play();
						}else{
							popUp_gambling_noGold.SetActive(true);
							audio_click.Play();
						}
					}else{
						StartCoroutine(gameblingOBJ.GetComponent<cardGamblingControl>().card1());
						audio_click.Play();
					}
				}else if(hits.collider.name == "card2"){
					if(dataControlS.gamblingCheck == 0){
						if(dataControlS.gold > 2){
							StartCoroutine(gameblingOBJ.GetComponent<cardGamblingControl>().card2());
							dataControlS.save_gold(-3);
							moneyUpdate();
							audio_click.Play();
						}else{
							popUp_gambling_noGold.SetActive(true);
							audio_click.Play();
						}
					}else{
						StartCoroutine(gameblingOBJ.GetComponent<cardGamblingControl>().card2());
						audio_click.Play();
					}
				}else if(hits.collider.name == "card3"){
					if(dataControlS.gamblingCheck == 0){
						if(dataControlS.gold > 2){
							StartCoroutine(gameblingOBJ.GetComponent<cardGamblingControl>().card3());
							dataControlS.save_gold(-3);
							moneyUpdate();
							audio_click.Play();
						}else{
							popUp_gambling_noGold.SetActive(true);
							audio_click.Play();
						}
					}else{
						StartCoroutine(gameblingOBJ.GetComponent<cardGamblingControl>().card3());
						audio_click.Play();
					}
				}else if(hits.collider.name == "card4"){
					if(dataControlS.gamblingCheck == 0){
						if(dataControlS.gold > 2){
							StartCoroutine(gameblingOBJ.GetComponent<cardGamblingControl>().card4());
							dataControlS.save_gold(-3);
							moneyUpdate();
							audio_click.Play();
						}else{
							popUp_gambling_noGold.SetActive(true);
							audio_click.Play();
						}
					}else{
						StartCoroutine(gameblingOBJ.GetComponent<cardGamblingControl>().card4());
						audio_click.Play();
					}
				}else if(hits.collider.name == "button_gambling_bank"){
					// Going to the bank from gambling tears the card panel down first, like the
					// gambling close button, then refreshes money and item counts.
					goBank();
					bannerOff();
					adOn = false;
					mapDragControl2S.mapMoveOn = false;
					gameblingOBJ.SetActive(false);
					gameblingOBJ.GetComponent<cardGamblingControl>().destroyCard();
					popUp_gambling_noGold.SetActive(false);
					moneyUpdate();
					subWeaponUpdate();
					audio_click.Play();
				}else if(hits.collider.name == "button_close_popUp_gambling_noGold"){
					popUp_gambling_noGold.SetActive(false);
					audio_click.Play();
				}else if(hits.collider.name == "button_gambling_prizes"){
					popUp_prizes.SetActive(true);
					audio_click.Play();
				}else if(hits.collider.name == "button_prizes_close"){
					popUp_prizes.SetActive(false);
					audio_click.Play();
				}
				else if(hits.collider.name == "button_help_start_1"){
					// The tutorial runs as a chain. Each button_help_start_N hides its helps entry
					// and shows the next one, or hands over to a coroutine such as yieldLogic_help
					// to go on.
					helps[0].SetActive(false);
					helps[1].SetActive(true);
					audio_click.Play();
				}
				
				else if(hits.collider.name == "button_help_start_2"){
					menus[0].SetActive(false);
					menus[1].SetActive(true);
					menus[2].SetActive(false);
					selectWeapon = dataControlS.equip;
					
					StartCoroutine(gunSelectLogic(dataControlS.equip));
					upgradeLogic();
					StartCoroutine(weaponInfoUpdate(0));
					
					bannerOff();
					adOn = false;
					
					gunIconMove(selectWeapon);
					helps[1].SetActive(false);
					helps[2].SetActive(true);
					audio_click.Play();
					
				}
				
				else if(hits.collider.name == "button_help_start_3"){
					popUp_buy_gun[0].SetActive(true);
					popUp_buy_gun[1].GetComponent<TextMesh>().text = "BUY GUN?";
					helps[2].SetActive(false);
					helps[3].SetActive(true);
					audio_click.Play();
				}else if(hits.collider.name == "button_help_start_4"){
					// Tutorial step 4 charges gun 0's money price without checking the balance,
					// then marks the gun bought.
					dataControlS.save_money( -dataControlS.gunPrice[0]);
					dataControlS.save_upgrade_weapon(0,1);
					popUp_buy_gun[0].SetActive(false);
					upgradeLogic();
					moneyUpdate();
					StartCoroutine(weaponInfoUpdate(0));
					helps[3].SetActive(false);
					helps[4].SetActive(true);
					audio_cash.Play();
				}else if(hits.collider.name == "button_help_start_5"){
					popUp_buy_gun[0].SetActive(true);
					popUp_buy_gun[1].GetComponent<TextMesh>().text = "UPGRADE GUN?";
					helps[4].SetActive(false);
					helps[5].SetActive(true);
					audio_click.Play();
				}else if(hits.collider.name == "button_help_start_6"){
					// The tutorial's first upgrade charges a fixed 1000 money, not upgradePrice_1,
					// and sets the gun model to tier 1.
					dataControlS.save_money( -1000);
					dataControlS.save_upgrade_weapon(selectWeapon,1);
					gunControl_groupS.gunChange(selectWeapon,1, true);
					StartCoroutine(weaponInfoUpdate_now(1));
					audio_cash.Play();
					popUp_buy_gun[0].SetActive(false);
					upgradeLogic();
					moneyUpdate();
					helps[5].SetActive(false);
					StartCoroutine(yieldLogic_help());
				}else if(hits.collider.name == "button_help_start_10"){
					menus[0].SetActive(true);
					menus[1].SetActive(false);
					menus[2].SetActive(false);
					bannerOnLogic_();
					delGuns();
					audio_click.Play();
					
					helps[9].SetActive(false);
					helps[10].SetActive(true);
					// Returns to the map screen and keeps map dragging off, while seeLocation runs
					// the next part of the tutorial.
					StartCoroutine(seeLocation());
					mapDragControl2S.mapMoveOn = false;
					
				}else if(hits.collider.name == "button_help_start_11"){
					audio_click.Play();
					helps[10].SetActive(false);
					helps[11].SetActive(true);
				}else if(hits.collider.name == "button_help_start_12"){
					// Picks map 1 the same way a tap on location_1 does.
					dontDestroyControl.currentMap = 1;
					popUp_map_(1); bossOnOff(1);
					audio_click.Play();
					helps[11].SetActive(false);
					helps[12].SetActive(true);
				}else if(hits.collider.name == "button_help_start_13"){
					readyToPlayLogic();
					
					audio_click.Play();
					var time = System.DateTime.Now.ToString();
					int timeHead;
					
					if(int.TryParse(time.Substring(0,2), out timeHead) && timeHead == 3){
						GameObject.Find("Chartboost").SendMessage("chartPopUp");
						print ("tutorial enter pupUP!");
					}
					
					helps[12].SetActive(false);
					helps[13].SetActive(true);
				}else if(hits.collider.name == "button_help_start_14"){
					loadingOBJ.SetActive(true);
					text_loading[Random.Range(0, text_loading.Length)].SetActive(true);

					bannerOff();
					bannerOff();
					bannerOff();
					System.GC.Collect();
					StartCoroutine(loadGameLevel());
					helps[13].SetActive(false);
				}else if(hits.collider.name == "button_help_start_15"){
					menus[0].SetActive(false);
					menus[1].SetActive(true);
					menus[2].SetActive(false);
					selectWeapon = dataControlS.equip;
					
					StartCoroutine(gunSelectLogic(dataControlS.equip));
					upgradeLogic();
					StartCoroutine(weaponInfoUpdate(0));
					
					bannerOff();
					adOn = false;
					
					gunIconMove(selectWeapon);
					helps[14].SetActive(false);
					helps[15].SetActive(true);
					audio_click.Play();
					
				}else if(hits.collider.name == "button_help_start_16"){
					popUp_buy_gun[0].SetActive(true);
					popUp_buy_gun[1].GetComponent<TextMesh>().text = "UPGRADE GUN?";
					helps[15].SetActive(false);
					helps[16].SetActive(true);
					audio_click.Play();
				}else if(hits.collider.name == "button_help_start_17"){
					// The tutorial's second upgrade charges a fixed 3000 money and sets the model
					// to tier 2.
					dataControlS.save_money( -3000);
					dataControlS.save_upgrade_weapon(0,1);
					gunControl_groupS.gunChange(selectWeapon,2, true);
					StartCoroutine(weaponInfoUpdate_now(1));
					audio_cash.Play();
					popUp_buy_gun[0].SetActive(false);
					upgradeLogic();
					moneyUpdate();
					helps[16].SetActive(false);
					StartCoroutine(yieldLogic_help2());
				}else if(hits.collider.name == "button_help_start_18"){
					// Each tap buys 25 rounds at ammoPrice, with no balance check. The step moves
					// on to helps[18] on the tap that brings the count to 100, or at once if it is
					// already there.
					if(ammoCheck_help < 100){
						dataControlS.save_ammo(selectWeapon, 25);
						dataControlS.save_money(-dataControlS.ammoPrice[selectWeapon]);
						audio_cash.Play();
						StartCoroutine(weaponInfoUpdate(0));
						moneyUpdate();
						ammoCheck_help +=25;
						if(ammoCheck_help >= 100){
							helps[17].SetActive(false);
							helps[18].SetActive(true);
						}
					}else{
						helps[17].SetActive(false);
						helps[18].SetActive(true);
					}
				}else if(hits.collider.name == "button_help_start_19"){
					// Opens the item shop like button_shop, without the free price labels or
					// delGuns.
					menus[0].SetActive(false);
					menus[1].SetActive(false);
					menus[2].SetActive(true);
					
					bannerOff();
					mapDragControl2S.mapMoveOn = false;
					bannerOffLogic_();
					popUpName = "shop";
					subWeaponUpdate();
					audio_click.Play();
					
					helps[18].SetActive(false);
					helps[19].SetActive(true);
				}else if(hits.collider.name == "button_help_start_20"){
					shopMenu[0].SetActive(false);
					shopMenu[1].SetActive(true);
					shopMenu[2].SetActive(false);
					etcUpdate();
					delGuns();
					audio_click.Play();
					helps[19].SetActive(false);
					helps[20].SetActive(true);
				}else if(hits.collider.name == "button_help_start_21"){
					// The tutorial buys one armor level at price_armor and, in the next step, one
					// magazine level at price_magazine, with no balance check on either.
					dataControlS.save_gold(-dataControlS.price_armor);
					moneyUpdate();
					dataControlS.save_armor(1);
					audio_cash.Play();
					etcUpdate();
					helps[20].SetActive(false);
					helps[21].SetActive(true);
				}else if(hits.collider.name == "button_help_start_22"){
					dataControlS.save_gold(-dataControlS.price_magazine);
					moneyUpdate();
					dataControlS.save_magazine(1);
					audio_cash.Play();
					etcUpdate();
					helps[21].SetActive(false);
					helps[22].SetActive(true);
				}else if(hits.collider.name == "button_help_start_23"){

					shopMenu[0].SetActive(true);
					shopMenu[1].SetActive(false);
					shopMenu[2].SetActive(false);
					subWeaponUpdate();
					audio_click.Play();
					helps[22].SetActive(false);
					helps[23].SetActive(true);
				}else if(hits.collider.name == "button_help_start_24"){
					// The tutorial charges the shop prices for one grenade, 4 gold, and then one
					// health kit, 3 gold.
					dataControlS.save_gold(-4);
					moneyUpdate();
					dataControlS.save_grenade(1);
					subWeaponUpdate();
					audio_cash.Play();
					helps[23].SetActive(false);
					helps[24].SetActive(true);
				}else if(hits.collider.name == "button_help_start_25"){
					dataControlS.save_gold(-3);
					moneyUpdate();
					dataControlS.save_healthKit(1);
					subWeaponUpdate();
					audio_cash.Play();
					helps[24].SetActive(false);
					helps[25].SetActive(true);
				}else if(hits.collider.name == "button_help_start_26"){

					menus[0].SetActive(true);
					menus[1].SetActive(false);
					menus[2].SetActive(false);
					bannerOnLogic_();
					delGuns();
					audio_click.Play();
					helps[25].SetActive(false);
					helps[26].SetActive(true);
					
					mapDragControl2S.mapMoveOn = false;
					
				}else if(hits.collider.name == "button_help_start_27"){
					dontDestroyControl.currentMap = 2;
					popUp_map_(2); bossOnOff(2);
					audio_click.Play();
					helps[26].SetActive(false);
					helps[27].SetActive(true);
				}else if(hits.collider.name == "button_help_start_28"){
					readyToPlayLogic();
					var time = System.DateTime.Now.ToString();
					int timeHead;
				
					if(int.TryParse(time.Substring(0,2), out timeHead) && timeHead == 3){
						GameObject.Find("Chartboost").SendMessage("chartPopUp");
						print ("tutorial enter pupUP!");
					}
					audio_click.Play();
					helps[27].SetActive(false);
					helps[28].SetActive(true);
				}else if(hits.collider.name == "button_help_start_29"){
					loadingOBJ.SetActive(true);
					text_loading[Random.Range(0, text_loading.Length)].SetActive(true);

					bannerOff();
					bannerOff();
					bannerOff();
					System.GC.Collect();
					StartCoroutine(loadGameLevel());
					helps[28].SetActive(false);
				}else if(hits.collider.name == "button_help_start_30"){
					// Same effect as button_armor_repair: 5 gold and the saved armor value set to
					// 100, without its below-100 and balance checks.
					dataControlS.save_gold(-5);
					moneyUpdate();
					PlayerPrefs.SetFloat("kdjde_ieiidjfu499if",100);
					audio_cash.Play();
					etcUpdate_ready();
					text_armor_upgradePrice.text = dataControlS.price_armor.ToString("N0");
					helps[29].SetActive(false);
					helps[30].SetActive(true);
				}else if(hits.collider.name == "button_help_start_31"){
					// Opens the armor-piercing panel as button_armourPiercing does, with the
					// bullet buy button in place of the upgrade button.
					menuOnOff(7);
					buttons_ready[0].SetActive(false); buttons_ready[1].SetActive(true);
					text_bulletPrice.text = "X8";
					menuNumber_ready = 7;
					audio_click.Play();
					helps[30].SetActive(false);
					helps[31].SetActive(true);
				}else if(hits.collider.name == "button_help_start_32"){
					// Same charge and PlayerPrefs value as the armor-piercing branch of
					// button_buyBullet, without its checks.
					PlayerPrefs.SetInt("fjjrllkj_994kdf_9k9ir133",2);
					dataControlS.save_gold(-8);
					moneyUpdate();
					etcUpdate_ready();
					audio_cash.Play();
					helps[31].SetActive(false);
					helps[32].SetActive(true);
				}
				
				else if(hits.collider.name == "menu_item_infiniteBullet"){
					// Each ready panel handler shows its panel through menuOnOff(n), records n in
					// menuNumber_ready and sets the price label. The two one-time items use the
					// flat 1000 and 500 labels; the leveled ones read their current price from
					// dataControl.
					menuOnOff(0);
					buttons_ready[0].SetActive(true); buttons_ready[1].SetActive(false);
					text_upgradePrice.text = "1000";
					menuNumber_ready = 0;
					audio_click.Play();
				}else if(hits.collider.name == "menu_item_infiniteReload"){
					menuOnOff(1);
					buttons_ready[0].SetActive(true); buttons_ready[1].SetActive(false);
					text_upgradePrice.text = "500";
					menuNumber_ready = 1;
					audio_click.Play();
				}else if(hits.collider.name == "menu_item_doubleXp"){
					menuOnOff(2);
					buttons_ready[0].SetActive(true); buttons_ready[1].SetActive(false);
					text_upgradePrice.text = dataControlS.price_doubleXP.ToString("N0");
					menuNumber_ready = 2;
					audio_click.Play();
				}else if(hits.collider.name == "menu_item_doubleCash"){
					menuOnOff(3);
					buttons_ready[0].SetActive(true); buttons_ready[1].SetActive(false);
					text_upgradePrice.text = dataControlS.price_doubleCash.ToString("N0");
					menuNumber_ready = 3;
					audio_click.Play();
				}else if(hits.collider.name == "menu_item_power"){
					menuOnOff(4);
					buttons_ready[0].SetActive(true); buttons_ready[1].SetActive(false);
					text_upgradePrice.text = dataControlS.price_power.ToString("N0");
					menuNumber_ready = 4;
					audio_click.Play();
				}else if(hits.collider.name == "menu_item_fireRate"){
					menuOnOff(5);
					buttons_ready[0].SetActive(true); buttons_ready[1].SetActive(false);
					text_upgradePrice.text = dataControlS.price_fireRate.ToString("N0");
					menuNumber_ready = 5;
					audio_click.Play();
				}else if(hits.collider.name == "menu_item_magazine"){
					menuOnOff(6);
					buttons_ready[0].SetActive(true); buttons_ready[1].SetActive(false);
					text_upgradePrice.text = dataControlS.price_magazine.ToString("N0");
					menuNumber_ready = 6;
					audio_click.Play();
				}else if(hits.collider.name == "button_armourPiercing"){
					// Bullet panels show the upgrade button's partner button. The labels X8 and X5
					// are passed through as they stand; the gold costs in button_buyBullet are 8
					// and 5.
					menuOnOff(7);
					buttons_ready[0].SetActive(false); buttons_ready[1].SetActive(true);
					text_bulletPrice.text = "X8";
					menuNumber_ready = 7;
					audio_click.Play();
				}else if(hits.collider.name == "button_hollowPoint"){
					menuOnOff(8);
					buttons_ready[0].SetActive(false); buttons_ready[1].SetActive(true);
					text_bulletPrice.text = "X5";
					menuNumber_ready = 8;
					audio_click.Play();
				}else if(hits.collider.name == "button_upgrade_abillity"){
					// Acts only for the open panel and while that item can still be bought: the
					// one-time items only at level 0, the leveled ones below level 4. Otherwise
					// the tap just plays a click.
					if(menuNumber_ready == 0 && dataControlS.upgrade_infiniteBullet == 0){
						
						if(dataControlS.gold >= 1000){
							dataControlS.save_gold(-1000);
							moneyUpdate();
							dataControlS.save_infiniteBullet(1);
							audio_cash.Play();
							etcUpdate_ready();
							
							// The one-time item's panel closes after purchase, since it cannot be
							// bought again.
							menus_ready[0].SetActive(false);
						}
						else {popUp_noGold_( "NOT ENOUGH GOLD!", 1000 - dataControlS.gold,  " GOLD MORE.", 1, 1050,2); audio_error.Play();}
						
					}else if(menuNumber_ready == 1 && dataControlS.upgrade_noReload == 0){
						if(dataControlS.gold >= 500){
							dataControlS.save_gold(-500);
							moneyUpdate();
							dataControlS.save_noReload(1);
							audio_cash.Play();
							etcUpdate_ready();
							
							menus_ready[1].SetActive(false);
						}
						else {popUp_noGold_( "NOT ENOUGH GOLD!", 500 - dataControlS.gold,  " GOLD MORE.", 1, 1050,2); audio_error.Play();}
						
					}else if(menuNumber_ready == 2 && dataControlS.upgrade_doubleXP<4){
						if(dataControlS.gold >= dataControlS.price_doubleXP){
							dataControlS.save_gold(-dataControlS.price_doubleXP);
							moneyUpdate();
							dataControlS.save_doubleXP(1);
							audio_cash.Play();
							etcUpdate_ready();
							// The price label is rewritten after buying, so it shows dataControl's
							// price for the next level.
							text_upgradePrice.text = dataControlS.price_doubleXP.ToString("N0");
						}
						
						else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_doubleXP - dataControlS.gold, " GOLD MORE.", 1, 375,1); audio_error.Play();}
						
					}else if(menuNumber_ready == 3 && dataControlS.upgrade_doubleCash<4){
						if(dataControlS.gold >= dataControlS.price_doubleCash){
							dataControlS.save_gold(-dataControlS.price_doubleCash);
							moneyUpdate();
							dataControlS.save_doubleCash(1);
							audio_cash.Play();
							etcUpdate_ready();
							text_upgradePrice.text = dataControlS.price_doubleCash.ToString("N0");
						}
						
						else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_doubleCash - dataControlS.gold,  " GOLD MORE.", 1, 375,1); audio_error.Play();}
						
					}else if(menuNumber_ready == 4 && dataControlS.upgrade_power<4){
						if(dataControlS.gold >= dataControlS.price_power){
							dataControlS.save_gold(-dataControlS.price_power);
							moneyUpdate();
							dataControlS.save_power(1);
							audio_cash.Play();
							etcUpdate_ready();
							text_upgradePrice.text = dataControlS.price_power.ToString("N0");
						}
						
						else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_power - dataControlS.gold,  " GOLD MORE.", 1, 375,1); audio_error.Play();}
						
					}else if(menuNumber_ready == 5 && dataControlS.upgrade_fireRate<4){
						if(dataControlS.gold >= dataControlS.price_fireRate){
							dataControlS.save_gold(-dataControlS.price_fireRate);
							moneyUpdate();
							dataControlS.save_fireRate(1);
							audio_cash.Play();
							etcUpdate_ready();
							text_upgradePrice.text = dataControlS.price_fireRate.ToString("N0");
						}
						
						else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_fireRate - dataControlS.gold,  " GOLD MORE.", 1, 375,1); audio_error.Play();}
						
					}else if(menuNumber_ready == 6 && dataControlS.upgrade_magazine < 4){
						if(dataControlS.gold >= dataControlS.price_magazine){
							dataControlS.save_gold(-dataControlS.price_magazine);
							moneyUpdate();
							dataControlS.save_magazine(1);
							audio_cash.Play();
							etcUpdate_ready();
							text_upgradePrice.text = dataControlS.price_magazine.ToString("N0");
						}
						
						else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_magazine - dataControlS.gold, " GOLD MORE.", 1, 375,1); audio_error.Play();}
						
					}
					// Plays on every tap of the upgrade button, including after the cash or error
					// sound above.
					audio_click.Play();
				}else if(hits.collider.name == "button_buyBullet"){
					// Only one special bullet type can be held: both branches need the saved value
					// to be 0, and store 2 for armor-piercing or 1 for hollow-point. With enough
					// gold but a type already held, the tap does nothing.
					if(menuNumber_ready == 7){
						if(dataControlS.gold >= 8){
							if(PlayerPrefs.GetInt("fjjrllkj_994kdf_9k9ir133") == 0){
								PlayerPrefs.SetInt("fjjrllkj_994kdf_9k9ir133",2);
								dataControlS.save_gold(-8);
								moneyUpdate();
								etcUpdate_ready();
								audio_cash.Play();
								print("armor");
							}
						}
						else {popUp_noGold_( "NOT ENOUGH GOLD!", 8 - dataControlS.gold,  " GOLD MORE.", 1, 375,1); audio_error.Play();}
					}else if(menuNumber_ready ==8){
						if(dataControlS.gold >= 5){
							if(PlayerPrefs.GetInt("fjjrllkj_994kdf_9k9ir133") == 0){
								PlayerPrefs.SetInt("fjjrllkj_994kdf_9k9ir133",1);
								dataControlS.save_gold(-5);
								moneyUpdate();
								etcUpdate_ready();
								audio_cash.Play();
								print("hollow");
							}
						}
						else {popUp_noGold_( "NOT ENOUGH GOLD!", 5 - dataControlS.gold, " GOLD MORE.", 1, 375,1); audio_error.Play();}
					}
				}else if(hits.collider.name == "button_armor_repair"){
					
					// Repair works only while the saved armor value is below 100; it costs 5 gold
					// and sets the value back to 100.
					if(PlayerPrefs.GetFloat("kdjde_ieiidjfu499if") < 100){
						if(dataControlS.gold >= 5){
							dataControlS.save_gold(-5);
							moneyUpdate();
							PlayerPrefs.SetFloat("kdjde_ieiidjfu499if",100);
							audio_cash.Play();
							etcUpdate_ready();
							text_armor_upgradePrice.text = dataControlS.price_armor.ToString("N0");
						}
						else {popUp_noGold_( "NOT ENOUGH GOLD!", 5 - dataControlS.gold,  " GOLD MORE.", 1, 375,1); audio_error.Play();}
					}
				}else if(hits.collider.name == "button_armor_upgrade"){
					// Armor upgrades stop at level 4; at that level, the tap does nothing.
					if(dataControlS.upgrade_armor < 4){
						if(dataControlS.gold >= dataControlS.price_armor){
							dataControlS.save_gold(-dataControlS.price_armor);
							moneyUpdate();
							dataControlS.save_armor(1);
							audio_cash.Play();
							etcUpdate_ready();
							text_armor_upgradePrice.text = dataControlS.price_armor.ToString("N0");
						}else {popUp_noGold_( "NOT ENOUGH GOLD!", dataControlS.price_armor - dataControlS.gold, " GOLD MORE.", 1, 375,1); audio_error.Play();}
						
					}
				}
			}
		}
	}
}
