/*
 * Runs the main menu's play panel, limited-pack store and world map, reading and writing player
 * progress through dataControlS. readyToPlayLogic fills the play popup with the equipped gun and a
 * recommended gun chosen from gunBuyLevel and the player's level. Each purchased_pack method
 * grants its rewards, marks its packBuyCheck slot so popUpLimitedPack hides that offer later, then
 * refreshes the money and sub-weapon displays. mapUpdate reveals a number of maps set by the day
 * count, and mapColorChange colors each map by its clear count, pays a reward at count 10 and
 * picks bosses at the two boss thresholds.
 */
using UnityEngine;
using System.Collections;

public partial class mainMenuControl : MonoBehaviour 
{
	/// <summary>
	/// Coroutine that waits two seconds and then refreshes the map, but only while days is below 2.
	/// </summary>
	public IEnumerator seeLocation () 
	{
		yield return new WaitForSeconds(2.0f);
		if(dataControlS.days < 2)mapUpdate();
	}
	
	public void readyToPlayLogic()
	{
		equippped = dataControlS.equip;
		// upgrade_weapon holds -1 for a gun that is not owned, so the clamp to 0..4 turns -1 into
		// 0 before it is used as an upgrade level.
		gunControl_groupS.gunChange_play(equippped, (int)Mathf.Clamp(dataControlS.upgrade_weapon[equippped], 0, 4), false, 0);
		
		// recommend ends as the last gun index whose unlock level equals the player's level; if
		// none match, it keeps whatever value the field already held.
		for(int i =0; i < gunBuyLevel.Length; i++)
		{
			if(gunBuyLevel[i] == dataControlS.level)recommend = i;
		}
		// A player already past the recommended gun is pointed at the next one, e.g. equipped 5
		// with recommend 3 gives 6.
		if(equippped > recommend)recommend = equippped + 1;
		// A recommend of 0 stays 0 only at level 0; at any other level it becomes the last gun.
		if(recommend == 0)
		{
			if(dataControlS.level == 0)recommend = 0;
			else recommend = gunBuyLevel.Length-1;
		}
		// Keeps the index in range when equippped + 1 runs past the end, e.g. with 22 guns and gun
		// 21 equipped, 22 is clamped back to 21.
		recommend = Mathf.Clamp(recommend, 0, gunBuyLevel.Length-1);
		
		//combatSetting
		popUp_map[0].SetActive(false);
		popUp_play[0].SetActive(true);

		// The recommended gun is always shown at upgrade level 4, since Clamp(4, 0, 4) is 4; the
		// final argument differs from the equipped-gun call above (1 here, 0 there).
		gunControl_groupS.gunChange_play(recommend, Mathf.Clamp(4, 0, 4), false, 1);
		gunLevelLogic_play((int)dataControlS.upgrade_weapon[equippped]);
		
		popUp_play[3].GetComponent<TextMesh>().text = dataControlS.wholeAmmo[equippped].ToString("N0");
		popUp_play[4].GetComponent<TextMesh>().text = dataControlS.grenade.ToString("N0");
		popUp_play[5].GetComponent<TextMesh>().text = dataControlS.healthKit.ToString("N0");
		// Shows current xp over the xp for the current level plus the level; "N0" formats with
		// thousands separators and no decimals.
		popUp_play[6].GetComponent<TextMesh>().text = dataControlS.xp.ToString("N0") + "/" + dataControlS.level_xp[dataControlS.level].ToString("N0") + "   " + "L." + dataControlS.level.ToString("N0");
		// popUp_play[7] is hidden before day 15 and nothing in this method turns it back on.
		if(dataControlS.days < 15)popUp_play[7].SetActive(false);
	}
	
	//itemManager//////////////////////////////////////////
	public void sealLogic () 
	{
		// All seals are hidden first so none stays lit for a gun that is not owned; owned guns
		// (upgrade above -1) then get icon_purchase[0], and the equipped gun is set last so
		// icon_purchase[1] overrides it.
		int i;
		//seal turn off
		for(i =0; i < purchasedSeal.Length; i++){purchasedSeal[i].SetActive(false);}
		//seal available
		for(i =0; i < purchasedSeal.Length; i++){if(dataControlS.upgrade_weapon[i] > -1)
		{
			purchasedSeal[i].SetActive(true);
			purchasedSeal[i].renderer.material.mainTexture = icon_purchase[0];
		}}
		//equippped
		purchasedSeal[dataControlS.equip].renderer.material.mainTexture = icon_purchase[1];
	}
	
	public void moveWeapon(int direction)
	{
		weaponGroupChange(direction);
	}
	
	/// <summary>
	/// Scrolls gunIcon_leftGroup vertically to bring the given gun index into view, changing only
	/// y. Indices 0 to 2 share y 0, 16 and 17 share a value, and 19 to 21 all use 29. An index
	/// outside 0..21 leaves the position unchanged.
	/// </summary>
	public void gunIconMove(int weapon)
	{
		if(weapon == 0)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 0;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		else if(weapon == 1)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 0;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 2)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 0;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 3)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 1.748137f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 4)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 3.463639f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 5)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 5.08885f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 6)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 6.849496f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 7)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 8.450555f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 8)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 10.18245f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 9)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 11.9197f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 10)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 13.58142f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 11)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 15.37955f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 12)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 17.08049f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 13)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 18.73283f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 14)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 20.38517f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 15)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 22.1347f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 16)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 23.87867f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 17)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 23.87867f;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 18)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 27;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 19)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 29;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 20)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 29;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
		
		else if(weapon == 21)
		{
		Vector3 pos = gunIcon_leftGroup.transform.localPosition;
		pos.y = 29;
		gunIcon_leftGroup.transform.localPosition = pos;
		}
	}
	
	public void bannerOffLogic_ () 
	{
	// Only clears the flag; no banner is hidden here.
	adOn = false;
	}
	
	public void bannerOnLogic_ () 
	{
		// GetInt returns 0 for a missing key, so by default the banner path runs; any stored value
		// of 1 or more skips it.
		if(PlayerPrefs.GetInt("iiekejfju_e93kfm1") < 1)
		{
			// GameObject.Find looks up the object by name and SendMessage calls its bannerOn by
			// name. adOn is still set to true when mainBannerOn is false.
			if(dataControlS.mainBannerOn)GameObject.Find("adControl").SendMessage("bannerOn");
			adOn = true;
		}
	}
	//limitedPack
	public void limitedPackMove (int step)
	{
		limitedPackIndex += step;
		// Three pages, 0 to 2; a step past either end is absorbed by the clamp, e.g. page 2 plus 1
		// stays 2.
		limitedPackIndex = Mathf.Clamp(limitedPackIndex, 0, 2);
		if(limitedPackIndex == 0)
		{
			// Each page moves the strip popUp_limitedPack[10] 1.5 units left: x is 0, -1.5 or -3.
			Vector3 pos = popUp_limitedPack[10].transform.localPosition;
			pos.x = 0;
			popUp_limitedPack[10].transform.localPosition = pos;
		}
		else if(limitedPackIndex == 1)
		{
			Vector3 pos = popUp_limitedPack[10].transform.localPosition;
			pos.x = -1.5f;
			popUp_limitedPack[10].transform.localPosition = pos;
		}
		else if(limitedPackIndex == 2)
		{
			Vector3 pos = popUp_limitedPack[10].transform.localPosition;
			pos.x = -3;
			popUp_limitedPack[10].transform.localPosition = pos;
		}
	}
	
	public void popUpLimitedPack (int value1)
	{
		// Opens the store. Each bought pack k (packBuyCheck[k] above 0) hides entry k+1, and
		// nothing here re-shows an entry, so a hidden offer stays hidden.
		popUp_limitedPack[0].SetActive(true);
		//1 turn off
		if(dataControlS.packBuyCheck[0] > 0)popUp_limitedPack[1].SetActive(false);
		//2 turn off
		if(dataControlS.packBuyCheck[1] > 0)popUp_limitedPack[2].SetActive(false);
		//3 turn off
		if(dataControlS.packBuyCheck[2] > 0)popUp_limitedPack[3].SetActive(false);
		//4 turn off
		if(dataControlS.packBuyCheck[3] > 0)popUp_limitedPack[4].SetActive(false);
		//5 turn off
		if(dataControlS.packBuyCheck[4] > 0)popUp_limitedPack[5].SetActive(false);
		//6 turn off
		if(dataControlS.packBuyCheck[5] > 0)popUp_limitedPack[6].SetActive(false);
		//7 turn off
		if(dataControlS.packBuyCheck[6] > 0)popUp_limitedPack[7].SetActive(false);
		//8 turn off
		if(dataControlS.packBuyCheck[7] > 0)popUp_limitedPack[8].SetActive(false);
	}
	//messageTool
	public void popUpMessage (string message)
	{
		popUp_message[0].SetActive(true);
		popUp_message[1].GetComponent<TextMesh>().text = message;
	}
	
	public void purchased_pack1 ()
	{
		// Passes pack 1's money, gold, grenade and health-kit amounts to the dataControlS save
		// methods.
		dataControlS.save_money(60000);
		dataControlS.save_gold(80);
		dataControlS.save_grenade(8);
		dataControlS.save_healthKit(8);
		// Marks pack slot 0 as bought so popUpLimitedPack hides this offer.
		dataControlS.save_packBuyCheck(0, 1);
		// The displays are refreshed only after all saves, so they read the new values; then the
		// store closes and the cash sound plays.
		moneyUpdate();
		subWeaponUpdate();
		popUp_limitedPack[0].SetActive(false);
		audio_cash.Play();
	}

	public void purchased_pack2 ()
	{
		dataControlS.save_money(250000);
		dataControlS.save_gold(300);
		dataControlS.save_grenade(20);
		dataControlS.save_healthKit(20);
		dataControlS.save_packBuyCheck(1, 1);
		moneyUpdate();
		subWeaponUpdate();
		popUp_limitedPack[0].SetActive(false);
		audio_cash.Play();
	}
	
	public void purchased_pack3 ()
	{
		dataControlS.save_money(700000);
		dataControlS.save_gold(1000);
		dataControlS.save_grenade(50);
		dataControlS.save_healthKit(50);
		dataControlS.save_packBuyCheck(2, 1);
		moneyUpdate();
		subWeaponUpdate();
		popUp_limitedPack[0].SetActive(false);
		audio_cash.Play();
	}
	
	public void purchased_pack4 ()
	{
		dataControlS.save_money(2500000);
		dataControlS.save_gold(3000);
		dataControlS.save_packBuyCheck(3, 1);
		// Pack 4 also performs the same two steps as purchased_pack8, writing this PlayerPrefs
		// flag and marking slot 7, so buying it hides pack 8's offer too.
		PlayerPrefs.SetInt("8ejjrue**^%hh__", 1);
		dataControlS.save_packBuyCheck(7, 1);
		moneyUpdate();
		subWeaponUpdate();
		popUp_limitedPack[0].SetActive(false);
		audio_cash.Play();
	}
	
	public void purchased_pack5 ()
	{
		for(int i = 0; i < dataControlS.upgrade_weapon.Length; i++)
		{
			// Only guns still at -1 (not owned) are passed to save_upgrade_weapon; owned guns are
			// left as they are.
			if(dataControlS.upgrade_weapon[i] == -1)dataControlS.save_upgrade_weapon(i, 1);
		}
		dataControlS.save_packBuyCheck(4, 1);
		moneyUpdate();
		subWeaponUpdate();
		popUp_limitedPack[0].SetActive(false);
		PlayerPrefs.SetInt("sdk87hh93_dk_39", -1);
		audio_cash.Play();
	}

	public void purchased_pack6 ()
	{
		for(int i = 0; i < dataControlS.upgrade_weapon.Length; i++)
		{
			// For every gun the in-memory upgrade level is set to 4 before save_upgrade_weapon is
			// called with 0.
			dataControlS.upgrade_weapon[i] = 4;
			dataControlS.save_upgrade_weapon(i, 0);
		}
		dataControlS.save_packBuyCheck(5, 1);
		moneyUpdate();
		subWeaponUpdate();
		popUp_limitedPack[0].SetActive(false);
		audio_cash.Play();
	}
	
	public void purchased_pack7 ()
	{
			// Same order as pack 6: each upgrade field is set to 4 in memory before its save
			// method is called with 0, and etcUpdate runs only after all of the saves.
			dataControlS.upgrade_armor = 4;
			dataControlS.upgrade_power = 4;
			dataControlS.upgrade_fireRate = 4;
			dataControlS.upgrade_doubleXP = 4;
			dataControlS.upgrade_doubleCash = 4;
			dataControlS.upgrade_magazine = 4;
			dataControlS.save_infiniteBullet(1);
			dataControlS.save_noReload(1);
			
			dataControlS.save_armor(0);
			dataControlS.save_power(0);
			dataControlS.save_fireRate(0);
			dataControlS.save_doubleXP(0);
			dataControlS.save_doubleCash(0);
			dataControlS.save_magazine(0);
			etcUpdate();
			
		dataControlS.save_packBuyCheck(6, 1);
		moneyUpdate();
		subWeaponUpdate();
		popUp_limitedPack[0].SetActive(false);
		audio_cash.Play();
	}
	
	public void purchased_pack8 ()
	{
		PlayerPrefs.SetInt("8ejjrue**^%hh__", 1);
		dataControlS.save_packBuyCheck(7, 1);
		moneyUpdate();
		subWeaponUpdate();
		popUp_limitedPack[0].SetActive(false);
		audio_cash.Play();
	}
	
	public void purchased_noAds ()
	{
		// Grants items but marks no packBuyCheck slot and does not close the store popup.
		dataControlS.save_gold(40);
		dataControlS.save_grenade(5);
		dataControlS.save_healthKit(5);
		moneyUpdate();
		subWeaponUpdate();
		audio_cash.Play();
	}
	
	public void randomPage () 
	{
		// Random.Range with ints excludes the upper bound, so values run 0 to 199 and only 191 to
		// 199 pass: 9 in 200, or 4.5%, open the page.
		if(Random.Range(0, 200) > 190)Application.OpenURL("https://social.example/pages/game-studio");
	}
	
	///////gunInfoPan///////////////////////////////////////
	public void gunName_ (int weapon)
	{etcItem_Text[15].text = gunName[weapon];}
	
	public IEnumerator gunSelectLogic (int weapon)
	{
		gunName_(weapon);
		gunControl_groupS.gunChange(weapon, (int)Mathf.Clamp(dataControlS.upgrade_weapon[weapon], 0, 4), false);
		// selectWeapon is set before the info coroutine and gunSelectionPan run, so they see the
		// new selection.
		selectWeapon = weapon;
		StartCoroutine(weaponInfoUpdate(0.0f));
		gunSelectionPan();
		GameObject.Find("gunIcon_group").GetComponent<gunDragControl>().resetAccel();
		// After 0.1 s selectWeapon is read again, so if another gun was picked in the meantime,
		// the later pick decides whether earning starts.
		yield return new WaitForSeconds(0.1f);
		// Earning starts only when the shown gun is the equipped one; any other gun turns the earn
		// button off.
		if(selectWeapon == dataControlS.equip)StartCoroutine(GameObject.Find("earnManagerMain").GetComponent<earnControl_main>().earnStart(selectWeapon));
		else GameObject.Find("earnManagerMain").GetComponent<earnControl_main>().earnButtonOff();
	}
	
	//boss
	public void bossOnOff(int mapNumber)
	{
		// mapNumber is 1-based, so it indexes mapClear at mapNumber-1. The boss flag is set
		// only when the clear count sits exactly one below bossRate or one below twice bossRate.
		// With bossRate 5 that means a count of 4 or 9, and a count of 0 never counts.
		if(dataControlS.mapClear[mapNumber- 1] != 0 && dataControlS.mapClear[mapNumber- 1] == bossRate -1)dontDestroyControl.bossOn = true;
		else if(dataControlS.mapClear[mapNumber- 1] != 0 && dataControlS.mapClear[mapNumber- 1] == bossRate*2 -1)dontDestroyControl.bossOn = true;
		else dontDestroyControl.bossOn = false;
		
		// Converts the 1-based map number to the 0-based index used by bossImgLogic and
		// bossSelect.
		bossImgLogic(mapNumber -1);
	}
	
	/// <summary>
	/// All four boss objects are hidden first, so a map without a usable selection shows none.
	/// bossSelect[map] is read as digits indexing bossImg: one character shows one boss on
	/// bossOBJ[0], and otherwise the first two characters show two bosses on bossOBJ[1] and [2],
	/// e.g. "35" shows bossImg[3] and bossImg[5]. bossOBJ[3] is shown in both cases, and a string
	/// of 9 or more characters shows nothing.
	/// </summary>
	public void bossImgLogic (int map) 
	{
		////bossOBJ[0] img///
		
		bossOBJ[0].SetActive(false);
		bossOBJ[1].SetActive(false);
		bossOBJ[2].SetActive(false);
		bossOBJ[3].SetActive(false);
		
		/////bossSelect len=1 or 2////
		if(dataControlS.bossSelect[map].Length < 9)
		{
		int vsVal1;
		int vsVal2;
			if(dataControlS.bossSelect[map].Length == 1)
			{
			vsVal1 = int.Parse(dataControlS.bossSelect[map]);
			bossOBJ[0].SetActive(true);
			bossOBJ[3].SetActive(true);
			bossOBJ[0].renderer.material.mainTexture = bossImg[vsVal1];
			}
			else
			{
			vsVal1 = int.Parse(dataControlS.bossSelect[map].Substring(0, 1));
			vsVal2 = int.Parse(dataControlS.bossSelect[map].Substring(1, 1));
			bossOBJ[1].SetActive(true);
			bossOBJ[2].SetActive(true);
			bossOBJ[3].SetActive(true);
			bossOBJ[1].renderer.material.mainTexture = bossImg[vsVal1];
			bossOBJ[2].renderer.material.mainTexture = bossImg[vsVal2];
			}
		}
	}
	//map/////////////////////////////////////////////////
	public void mapUpdate () 
	{
		// Hides every map first, then one call below shows the first N maps. Days 0 to 2 give 2
		// maps, 10 gives 4, and 155 or more gives 19. A negative day count also falls through to
		// 19.
		mapOn(map_location.Length, false);
		
		if(dataControlS.days > -1 && dataControlS.days < 3)mapOn(2, true);
		
		else if(dataControlS.days > 2 && dataControlS.days < 5)mapOn(3, true);
	
		else if(dataControlS.days > 4 && dataControlS.days < 12)mapOn(4, true);
		
		else if(dataControlS.days > 11 && dataControlS.days < 23)mapOn(5, true);

		else if(dataControlS.days > 22 && dataControlS.days < 34)mapOn(6, true);

		else if(dataControlS.days > 33 && dataControlS.days < 45)mapOn(7, true);

		else if(dataControlS.days > 44 && dataControlS.days < 58)mapOn(8, true);

		else if(dataControlS.days > 57 && dataControlS.days < 67)mapOn(9, true);
	
		else if(dataControlS.days > 66 && dataControlS.days < 73)mapOn(10, true);

		else if(dataControlS.days > 72 && dataControlS.days < 85)mapOn(11, true);

		else if(dataControlS.days > 84 && dataControlS.days < 95)mapOn(12, true);
		
		else if(dataControlS.days > 94 && dataControlS.days < 105)mapOn(13, true);
		
		else if(dataControlS.days > 104 && dataControlS.days < 115)mapOn(14, true);
		
		else if(dataControlS.days > 114 && dataControlS.days < 125)mapOn(15, true);

		else if(dataControlS.days > 124 && dataControlS.days < 135)mapOn(16, true);
		
		else if(dataControlS.days > 134 && dataControlS.days < 145)mapOn(17, true);
		
		else if(dataControlS.days > 144 && dataControlS.days < 155)mapOn(18, true);
		
		else mapOn(19, true);
		
		//map_comingSoon
		if(dataControlS.days > 160)
		{
			// After day 160 every coming-soon marker is shown.
			for(int i =0; i < map_comingSoon.Length; i++)
			{
				map_comingSoon[i].SetActive(true);
			}
		}
		
		// Every map is recolored, including the ones that were just hidden.
		for(int i =0; i < map_location.Length; i++)
		{
			mapColorChange(i);
		}
	}
	
	public void mapOn(int count, bool show)
	{
		for(int i =0; i < count; i++)
		{
			map_location[i].SetActive(show);
			// A clear count of -1 marks a map not yet unlocked. When it is being shown, it gets
			// its new marker, a save call and the new-map popup; when hiding, this branch does
			// nothing.
			if(dataControlS.mapClear[i] == -1)
			{
			if(show)
				{
					{
						map_new[i].SetActive(show);
						dataControlS.save_mapClear(i, 1);
						// If several maps unlock in one call, each overwrites the popup's texture
						// and name, so the popup ends up showing the last one.
						popUp_newMap[0].SetActive(true);
						popUp_newMap[1].renderer.material.mainTexture = mapTexture[i];
						popUp_newMap[2].GetComponent<TextMesh>().text = mapName[i];
						audio_cong.Play();
					}
				}
			}
			// Maps at count 0 have their new marker follow show, so the hide pass clears it and
			// the show pass restores it.
			if(dataControlS.mapClear[i] == 0)map_new[i].SetActive(show);
		}
	}
	
	public void mapColorChange (int map)
	{
		// A clear count of exactly 10 shows the cleared popup, grants mapReward[map] gold through
		// save_gold and refreshes the money display.
		if(dataControlS.mapClear[map] == 10)
		{
			dataControlS.save_mapClear(map, 1);
			popUp_reward[0].SetActive(true);
			popUp_reward[1].renderer.material.mainTexture = mapTexture[map];
			popUp_reward[2].GetComponent<TextMesh>().text = mapName[map] + " CLEARED";
			popUp_reward[3].GetComponent<TextMesh>().text = mapReward[map] + " GOLD.";
			
			dataControlS.save_gold(mapReward[map]);
			moneyUpdate();
			audio_cong.Play();
		}
		
		// A count above twice bossRate minus one is treated as complete, with 10 points
		// subtracted, e.g. with bossRate 5 a count of 11 shows 100%.
		if(dataControlS.mapClear[map] > (bossRate * 2) -1)
		{
			map_location[map].renderer.material.color = mapColor[2];
			map_complete[map].text = Mathf.Clamp(dataControlS.mapClear[map], 0, 100) * 10 - 10 + "%";
		}
		else if(dataControlS.mapClear[map] != 0 && dataControlS.mapClear[map] == bossRate -1)
		{
			map_location[map].renderer.material.color = mapColor[1];
			
			bossSelectLogic(map);
			
			map_complete[map].text = "BOSS";
		}
		else if(dataControlS.mapClear[map] != 0 && dataControlS.mapClear[map] == bossRate * 2 -1)
		{
			map_location[map].renderer.material.color = mapColor[1];
			
			bossSelectLogic(map);
			
			map_complete[map].text = "BOSS";
		}
		else
		{
			map_location[map].renderer.material.color = mapColor[0];
			// Shows the count times 10, e.g. 3 gives 30%; the clamp makes a count of -1 show 0%.
			map_complete[map].text = Mathf.Clamp(dataControlS.mapClear[map], 0, 100) * 10 + "%";
		}
	}
}
