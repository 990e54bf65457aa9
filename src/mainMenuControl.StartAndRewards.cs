/*
 * Runs the main menu's start-up sequence and its reward and pop-up helpers. Start runs as a
 * coroutine: it refreshes the money, level, sub-weapon and map displays, then checks
 * dataControlS.days and PlayerPrefs keys to decide which pop-ups, help pages, card gambling,
 * buttons and grants appear, and finally enables touch input after a short wait. Purchase and
 * reward methods save through dataControlS, refresh a display and play audio_cash. Many methods
 * toggle fixed indexes of GameObject arrays, so each array must be at least as long as the highest
 * index used on it.
 */
using UnityEngine;

using System.Collections;

public partial class mainMenuControl : MonoBehaviour
{
	/// <summary>
	/// mapNumber is one-based, so map 1 reads index 0 of mapName, mapTexture, mapClear
	/// and mapReward; 0 would index out of range.
	/// </summary>
	public virtual void popUp_map_(int mapNumber)
	{
		// Map dragging is switched off while the map popup is open.
		mapDragControl2S.mapMoveOn = false;
		popUp_map[0].SetActive(true);
		((TextMesh)popUp_map[1].GetComponent(typeof(TextMesh))).text = mapName[mapNumber-1];
		popUp_map[2].renderer.material.mainTexture = mapTexture[mapNumber-1];
		// The map's stored clear count sets how many of the ten clear markers are lit.
		diffLevel_(dataControlS.mapClear[mapNumber-1]);
		((TextMesh)popUp_map[3].GetComponent(typeof(TextMesh))).text = "X " + mapReward[mapNumber-1];
		// Uses dontDestroyControl.currentMap, not mapNumber, so the stored texture can belong to a
		// different map than the one shown in the popup.
		dontDestroyControl.mapTex = mapTexture[dontDestroyControl.currentMap-1];
	}
	
	public virtual void diffLevel_(int clearCount)
	{
		// All ten markers are hidden first, so a lower count than last time leaves no markers lit
		// from before.
		clearOBJ[0].SetActive(false);
		clearOBJ[1].SetActive(false);
		clearOBJ[2].SetActive(false);
		clearOBJ[3].SetActive(false);
		clearOBJ[4].SetActive(false);
		clearOBJ[5].SetActive(false);
		clearOBJ[6].SetActive(false);
		clearOBJ[7].SetActive(false);
		clearOBJ[8].SetActive(false);
		clearOBJ[9].SetActive(false);
		// Clamping keeps the loop inside the ten markers; for example 13 becomes 10, and -2
		// becomes 0, which lights none.
		clearCount = Mathf.Clamp(clearCount, 0, 10);
		for (int i = 0; i < clearCount; i++)
		{
			clearOBJ[i].SetActive(true);
		}
		// popUp_map[4] shows only when all ten markers are lit.
		if (clearCount == 10)
		{
			popUp_map[4].SetActive(true);
		}
		else
		{
			popUp_map[4].SetActive(false);
		}
	}
	
	public virtual void buyInApp(int value1)
	{
		// Each buyInApp method saves the amount through dataControlS, refreshes the matching
		// display and plays the cash sound: money and gold refresh through moneyUpdate, items
		// through subWeaponUpdate.
		dataControlS.save_money(value1);
		moneyUpdate();
		audio_cash.Play();
	}
	
	public virtual void buyInApp_gold(int value1)
	{
		dataControlS.save_gold(value1);
		moneyUpdate();
		audio_cash.Play();
	}
	
	public virtual void buyInApp_item_healthKit(int value1)
	{
		dataControlS.save_healthKit(value1);
		subWeaponUpdate();
		audio_cash.Play();
	}
	
	public virtual void buyInApp_item_grenade(int value1)
	{
		dataControlS.save_grenade(value1);
		subWeaponUpdate();
		audio_cash.Play();
	}
	
	public virtual void popUpInapp_message(string value1)
	{
		// Shows the success popup and writes value1 into the text at index 1.
		popUp_inappSuccess[0].SetActive(true);
		(((TextMesh)popUp_inappSuccess[1].GetComponent(typeof(TextMesh)))).text = value1;
	}
	
	public virtual IEnumerator GetGold(int value1)
	{
		// Runs only for a positive amount while the stored key is above zero; the key is set to 0
		// right away, so a repeat call does nothing until it is set again.
		if (value1 > 0 && PlayerPrefs.GetInt("ijjh7u7yugt866f6ftt") > 0)
		{
			GameObject.Find("TapjoyPlugin").SendMessage("spendPoints_");
			PlayerPrefs.SetInt("ijjh7u7yugt866f6ftt", 0);
			dataControlS.save_gold(value1);
			moneyUpdate();
			audio_cash.Play();
			popUp_tapjoy.SetActive(true);
			// After the grant, the spend message is sent three more times, 1.5 seconds apart.
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("TapjoyPlugin").SendMessage("spendPoints_");
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("TapjoyPlugin").SendMessage("spendPoints_");
			yield return new WaitForSeconds(1.5f);
			GameObject.Find("TapjoyPlugin").SendMessage("spendPoints_");
		}
	}
	
	/// <summary>
	/// Index 0 is the shared help panel and is always re-enabled; page picks one page from 1 to
	/// 8, and 0 shows only the panel.
	/// </summary>
	public virtual void itemHelpLogic(int page)
	{
		popUp_itemHelp[0].SetActive(false);
		popUp_itemHelp[1].SetActive(false);
		popUp_itemHelp[2].SetActive(false);
		popUp_itemHelp[3].SetActive(false);
		popUp_itemHelp[4].SetActive(false);
		popUp_itemHelp[5].SetActive(false);
		popUp_itemHelp[6].SetActive(false);
		popUp_itemHelp[7].SetActive(false);
		popUp_itemHelp[8].SetActive(false);
		popUp_itemHelp[0].SetActive(true);
		popUp_itemHelp[page].SetActive(true);
	}
	
	public virtual IEnumerator faceBookGoods(int money, int gold)
	{
		yield return new WaitForSeconds(4);
		// The message is built from the amounts saved below; for example 500 and 10 read "You have
		// earned 500$ + 10Gold".
		popUpMessage("You have earned " + money + "$" + " + " + gold + "Gold");
		dataControlS.save_money(money);
		dataControlS.save_gold(gold);
		moneyUpdate();
		audio_cash.Play();
	}
	
	public virtual IEnumerator rateGoods(int money, int gold)
	{
		yield return new WaitForSeconds(4);
		// Same flow and four-second delay as faceBookGoods.
		popUpMessage("You have earned " + money + "$" + " + " + gold + "Gold");
		dataControlS.save_money(money);
		dataControlS.save_gold(gold);
		moneyUpdate();
		audio_cash.Play();
	}
	
	public virtual IEnumerator buttonSizeLogic()
	{
		Vector3 sizeTemp = new Vector3();
		Vector3 sizeTemp2 = new Vector3();
		sizeTemp.x = hits.collider.gameObject.transform.localScale.x;
		sizeTemp.y = hits.collider.gameObject.transform.localScale.y;
		sizeTemp.z = hits.collider.gameObject.transform.localScale.z;
		// The original scale is kept so it can be restored after the pulse.
		sizeTemp2 = sizeTemp;
		// Enlarges the touched object by 1.1 on each axis, so 1,1,1 becomes 1.1,1.1,1.1 for 0.05
		// seconds.
		hits.collider.gameObject.transform.localScale = new Vector3(sizeTemp.x * 1.1f, sizeTemp.y * 1.1f, sizeTemp.z * 1.1f);
		yield return new WaitForSeconds(0.05f);
		// hits is read again after the wait, so the restore goes to whatever object hits refers to
		// at that time.
		if (hits.collider.gameObject)
		{
			hits.collider.gameObject.transform.localScale = sizeTemp2;
		}
	}
	
	public virtual void delGuns()
	{
		// Destroys every object tagged guns_anim in the scene; if none is found the loop does
		// nothing.
		GameObject[] guns = GameObject.FindGameObjectsWithTag("guns_anim");
		for (int a = 0; a < guns.Length; a++)
		{
			Object.Destroy(guns[a]);
			print("del guns");
		}
		print("del guns");
	}
	
	public virtual IEnumerator yieldLogic_help()
	{
		// emptyCollider stays active during the three-second wait and is switched off once help
		// page 9 is shown.
		emptyCollider.SetActive(true);
		yield return new WaitForSeconds(3);
		helps[9].SetActive(true);
		emptyCollider.SetActive(false);
	}
	
	public virtual IEnumerator yieldLogic_help2()
	{
		// Same as yieldLogic_help but opens help page 17.
		emptyCollider.SetActive(true);
		yield return new WaitForSeconds(3);
		helps[17].SetActive(true);
		emptyCollider.SetActive(false);
	}
	
	/// <summary>
	/// Every menu is switched off first so only menus_ready[menu] is left active.
	/// </summary>
	public virtual void menuOnOff(int menu)
	{
		for (int i = 0; i < menus_ready.Length; i++)
		{
			menus_ready[i].SetActive(false);
		}
		menus_ready[menu].SetActive(true);
	}
	
	public virtual IEnumerator Start()
	{
		int giftGold = 0;
		// The all-function button stays hidden unless the stored key equals the exact constant
		// checked below.
		button_allFunction.SetActive(false);
		if (PlayerPrefs.GetInt("fjjr__94ir89_9ir133") == -454314279)
		{
			button_allFunction.SetActive(true);
		}
		// Time scale is reset before the waits below, because WaitForSeconds counts scaled time
		// and would never finish at 0.
		Time.timeScale = 1;
		moneyUpdate();
		levelUpdate();
		subWeaponUpdate();
		mapUpdate();
		Screen.lockCursor = false;
		text_days.text = dataControlS.days + (" Days Later...");
		// popUp_limitedPack[15] is hidden by default; it is shown from day 30 on, and on day 25 by
		// the last branch.
		popUp_limitedPack[15].SetActive(false);
		if (dataControlS.days > 29)
		{
			popUp_limitedPack[15].SetActive(true);
			if (dataControlS.days > 69)
			{
				// Past day 69 a pack popup appears only when Random.Range(0, 100) returns 97, 98
				// or 99, about 3 starts in 100; a second roll of 51 to 99 gives one
				// limitedPackMove(1), any other roll gives two.
				if (Random.Range(0, 100) > 96)
				{
					if (Random.Range(0, 100) > 50)
					{
						popUpLimitedPack(0);
						limitedPackMove(1);
					}
					else
					{
						popUpLimitedPack(0);
						limitedPackMove(1);
						limitedPackMove(1);
					}
				}
			}
			else if (dataControlS.days == 25 || dataControlS.days == 31 || dataControlS.days == 41 || dataControlS.days == 45 || dataControlS.days == 51 || dataControlS.days == 55 || dataControlS.days == 61 || dataControlS.days == 71)
			{
				// Among the listed days, only 31, 41, 45, 51, 55 and 61 fall between day 30 and
				// day 69 where this branch is checked.
				popUpLimitedPack(0);
			}
		}
		else if (dataControlS.days == 25)
		{
			popUp_limitedPack[15].SetActive(true);
		}
		// With the key at 0 the connect message is sent once and the key set to 1; at 2 it is sent
		// on every start and the leaderboard also opens on day 32; at 1 nothing is sent.
		if (PlayerPrefs.GetInt("diie_cjr_iejj5_fk") == 0)
		{
			gameObject.SendMessage("connectGooglePlay");
			PlayerPrefs.SetInt("diie_cjr_iejj5_fk", 1);
		}
		else if (PlayerPrefs.GetInt("diie_cjr_iejj5_fk") == 2)
		{
			gameObject.SendMessage("connectGooglePlay");
			if (dataControlS.days == 32)
			{
				gameObject.SendMessage("showLeaderBoard_");
			}
		}
		print("dontDestroyControlS.firstCardCheck : " + dontDestroyControl.firstCardCheck);
		// On day 2, card gambling opens when the key is missing, and creating the key keeps this
		// branch from running again; while gamblingCheck stays above zero, the next branch reopens
		// gambling on later starts.
		if (dataControlS.days == 2 && !PlayerPrefs.HasKey("ciiikeils_fdkfuu_cc"))
		{
			PlayerPrefs.SetInt("ciiikeils_fdkfuu_cc", 0);
			print("card gambling");
			dataControlS.gamblingCheck = 1;
			gameblingOBJ.SetActive(true);
			((cardGamblingControl)gameblingOBJ.GetComponent(typeof(cardGamblingControl))).modeSelect();
			((cardGamblingControl)gameblingOBJ.GetComponent(typeof(cardGamblingControl))).cardStart();
			// The prizes popup shows only the first time gambling opens, guarded by its own key.
			if (PlayerPrefs.GetInt("dkd93ii_did_di9834") == 0)
			{
				PlayerPrefs.SetInt("dkd93ii_did_di9834", 1);
				popUp_prizes.SetActive(true);
			}
			// While gambling is open, its close button, the banner and map dragging are turned
			// off.
			gamblingClose.SetActive(false);
			bannerOff();
			bannerOffLogic_();
			mapDragControl2S.mapMoveOn = false;
		}
		else if (dataControlS.gamblingCheck > 0)
		{
			print("card gambling");
			gameblingOBJ.SetActive(true);
			((cardGamblingControl)gameblingOBJ.GetComponent(typeof(cardGamblingControl))).modeSelect();
			((cardGamblingControl)gameblingOBJ.GetComponent(typeof(cardGamblingControl))).cardStart();
			if (PlayerPrefs.GetInt("dkd93ii_did_di9834") == 0)
			{
				PlayerPrefs.SetInt("dkd93ii_did_di9834", 1);
				popUp_prizes.SetActive(true);
			}
			gamblingClose.SetActive(false);
			bannerOff();
			bannerOffLogic_();
			mapDragControl2S.mapMoveOn = false;
		}
		// startCheck moves the tutorial on: 0 on day 0 shows help page 0 and saves 1; 2 on day 1
		// shows help page 14, grants 20 gold, 5000 money and 200 ammo for slot 0, and saves 3.
		// Other values or days skip both steps.
		if (dataControlS.startCheck == 0)
		{
			if (dataControlS.days == 0)
			{
				print("start1");
				helps[0].SetActive(true);
				mapDragControl2S.mapMoveOn = false;
				dataControlS.startCheckSave_(1);
			}
		}
		else if (dataControlS.startCheck == 2)
		{
			if (dataControlS.days == 1)
			{
				print("start3");
				helps[14].SetActive(true);
				dataControlS.save_gold(20);
				dataControlS.save_money(5000);
				moneyUpdate();
				audio_cash.Play();
				dataControlS.wholeAmmo[0] = 200;
				dataControlS.save_ammo(0, 0);
				mapDragControl2S.mapMoveOn = false;
				dataControlS.startCheckSave_(3);
			}
		}
		// In beta only buttons[2] is hidden; otherwise buttons 1 and 5 appear after day 10, and
		// button 2 appears only while the key also checked for the banner below is under 1.
		if (dataControlS.betaOn)
		{
			buttons[2].SetActive(false);
		}
		else if (dataControlS.days > 10)
		{
			buttons[1].SetActive(true);
			buttons[5].SetActive(true);
			if (PlayerPrefs.GetInt("iiekejfju_e93kfm1") < 1)
			{
				buttons[2].SetActive(true);
			}
		}
		else
		{
			buttons[1].SetActive(false);
			buttons[2].SetActive(false);
			buttons[5].SetActive(false);
		}
		if (dataControlS.days == 18)
		{
			popUp_games[0].SetActive(true);
		}
		// The day-24 popup shows once and moves its key from 0 to 1; the day-42 popup needs that 1
		// and moves it to 2, so it never appears if the day-24 popup was not shown.
		if (dataControlS.days == 24)
		{
			if (PlayerPrefs.GetInt("8ej8rj9__98j9i4if9__") == 0)
			{
				popUp_facebook[0].SetActive(true);
				PlayerPrefs.SetInt("8ej8rj9__98j9i4if9__", 1);
				audio_cong.Play();
			}
		}
		else if (dataControlS.days == 42)
		{
			if (PlayerPrefs.GetInt("8ej8rj9__98j9i4if9__") == 1)
			{
				popUp_facebook[1].SetActive(true);
				PlayerPrefs.SetInt("8ej8rj9__98j9i4if9__", 2);
				audio_cong.Play();
			}
		}
		// On day 43 or 72 with under 50 gold, a stored gift above 40 is paid and its key reset to
		// 0, so it pays once; for example 60 stored grants 60 gold and shows "X 60".
		if (dataControlS.days == 43 || dataControlS.days == 72)
		{
			if (dataControlS.gold < 50)
			{
				giftGold = PlayerPrefs.GetInt("kdi948rurfjfj844");
				if (giftGold > 40)
				{
					PlayerPrefs.SetInt("kdi948rurfjfj844", 0);
					pupUp_gift.SetActive(true);
					dataControlS.save_gold(giftGold);
					((TextMesh)GameObject.Find("text_gold_gift").GetComponent(typeof(TextMesh))).text = "X " + giftGold.ToString("N0");
					audio_cong.Play();
					moneyUpdate();
				}
			}
		}
		// On every 12th day here, and every 10th day below, a counter above 1 is reset to 0; day 0
		// also passes the modulo test.
		if (dataControlS.days % 12 == 0 && PlayerPrefs.GetInt("fjjr__94ir80i49__dd__f33") > 1)
		{
			PlayerPrefs.SetInt("fjjr__94ir80i49__dd__f33", 0);
		}
		if (dataControlS.days % 10 == 0 && PlayerPrefs.GetInt("fjjr__9aqxik_kkk133") > 1)
		{
			PlayerPrefs.SetInt("fjjr__9aqxik_kkk133", 0);
		}
		if (PlayerPrefs.GetInt("iiekejfju_e93kfm1") > 0)
		{
			// Runs only while the last weapon entry is still -1, and then calls
			// save_upgrade_weapon(i, 1) for each entry at -1.
			if (dataControlS.packBuyCheck[4] > 0)
			{
				if (dataControlS.upgrade_weapon[dataControlS.upgrade_weapon.Length - 1] == -1)
				{
					for (int weaponIndex = 0; weaponIndex < dataControlS.upgrade_weapon.Length; ++weaponIndex)
					{
						if (dataControlS.upgrade_weapon[weaponIndex] == -1)
						{
							dataControlS.save_upgrade_weapon(weaponIndex, 1);
						}
					}
				}
			}
			if (dataControlS.packBuyCheck[5] > 0)
			{
				// Runs when the last entry is below 4; it writes 4 into every entry, then saves
				// each with save_upgrade_weapon(i, 0).
				if (dataControlS.upgrade_weapon[dataControlS.upgrade_weapon.Length - 1] < 4)
				{
					for (int weaponIndex = 0; weaponIndex < dataControlS.upgrade_weapon.Length; ++weaponIndex)
					{
						dataControlS.upgrade_weapon[weaponIndex] = 4;
						dataControlS.save_upgrade_weapon(weaponIndex, 0);
					}
				}
			}
		}
		rateIt();
		if (dataControlS.tapjoyOn)
		{
			if (dataControlS.days == 27)
			{
				GameObject.Find("TapjoyPlugin").SendMessage("showOffers_");
			}
		}
		// Desktop skips ads and notifications and enables touch after 0.2 seconds; on other
		// devices the same delay and touch enable sit inside the mainBannerOn branch.
		if (SystemInfo.deviceType == DeviceType.Desktop)
		{
			yield return new WaitForSeconds(0.2f);
			touchOn = true;
		}
		else if (dataControlS.mainBannerOn)
		{
			GameObject.Find("adControl").SendMessage("bannerOn");
			// With this key below 1 the banner is shown and adOn set; otherwise it is hidden,
			// button_rank[1] is removed, and the banner is hidden again 4.5 seconds later.
			if (PlayerPrefs.GetInt("iiekejfju_e93kfm1") < 1)
			{
				GameObject.Find("adControl").SendMessage("bannerShow");
				adOn = true;
			}
			else
			{
				adOn = false;
				button_rank[1].SetActive(false);
				GameObject.Find("adControl").SendMessage("bannerHide");
			}
			yield return new WaitForSeconds(0.2f);
			touchOn = true;
			// Notifications are scheduled only when dontDestroyControl.startOn is false; pending
			// ones are cancelled first, and the sale pair gets salePer, with half-second gaps
			// between messages.
			if (!dontDestroyControl.startOn)
			{
				if (dcControlS.saleStartCheck)
				{
					gameObject.SendMessage("CancelAll");
					yield return new WaitForSeconds(0.5f);
					gameObject.SendMessage("Local_sale", dcControlS.salePer);
					yield return new WaitForSeconds(0.5f);
					gameObject.SendMessage("Local_sale_last", dcControlS.salePer);
				}
				else
				{
					gameObject.SendMessage("CancelAll");
					yield return new WaitForSeconds(0.5f);
					gameObject.SendMessage("Local");
				}
			}
			yield return new WaitForSeconds(4.5f);
			if (PlayerPrefs.GetInt("iiekejfju_e93kfm1") > 0)
			{
				GameObject.Find("adControl").SendMessage("bannerHide");
			}
		}
	}
	
	public virtual IEnumerator mapLocationShow()
	{
		// Shows every location marker after 0.5 seconds and plays the map animation 1.5 seconds
		// later; 4 seconds after that it hides them all and shows only the first two, so
		// map_location needs at least two entries.
		yield return new WaitForSeconds(0.5f);
		for (int locationIndex = 0; locationIndex < map_location.Length; locationIndex++)
		{
			map_location[locationIndex].SetActive(true);
		}
		yield return new WaitForSeconds(1.5f);
		mapDragControl2S.animPlay();
		yield return new WaitForSeconds(4);
		for (int locationIndex = 0; locationIndex < map_location.Length; locationIndex++)
		{
			map_location[locationIndex].SetActive(false);
		}
		map_location[0].SetActive(true);
		map_location[1].SetActive(true);
	}
	
	public virtual IEnumerator gunSelect(int weapon)
	{
		gunName_(weapon);
		// The upgrade level is clamped to 0..4, so an entry of -1 shows level 0 and 7 shows level
		// 4.
		gunControl_groupS.gunChange(weapon, (int)Mathf.Clamp(dataControlS.upgrade_weapon[weapon], 0, 4), false);
		selectWeapon = weapon;
		StartCoroutine(weaponInfoUpdate(0));
		gunSelectionPan();
		((gunDragControl)GameObject.Find("gunIcon_group").GetComponent(typeof(gunDragControl))).resetAccel();
		yield return new WaitForSeconds(0.1f);
		// selectWeapon is read after the 0.1-second wait, so a newer selection made meanwhile is
		// the one compared with the equipped weapon.
		if (selectWeapon == dataControlS.equip)
		{
			StartCoroutine(((earnControl_main)GameObject.Find("earnManagerMain").GetComponent(typeof(earnControl_main))).earnStart(selectWeapon));
		}
		else
		{
			((earnControl_main)GameObject.Find("earnManagerMain").GetComponent(typeof(earnControl_main))).earnButtonOff();
		}
	}
}
