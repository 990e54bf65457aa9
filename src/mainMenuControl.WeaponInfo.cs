/*
 * Handles the weapon shop side of the main menu: it rolls and saves a boss choice per map from the
 * day count, slides the weapon-group icon strip, and runs timed coroutines that refresh the
 * selected weapon's panel. It also works out the buy, unlock or upgrade label and price, toggles
 * pause-menu sound and music, and refreshes item, currency, level and sub-weapon texts. Saved
 * progress is read from dataControlS and sale data from dcControlS. selectWeapon picks the weapon
 * every panel method shows. adOn is set by pauseMenu and cleared by the info coroutines, so it
 * links those calls across frames.
 */
using UnityEngine;
using System.Collections;

public partial class mainMenuControl : MonoBehaviour {

/// <summary>
/// Re-rolls the boss choice of map only when its stored string is longer than 8
/// characters. Before day 50 it saves one digit, from day 50 on two digits, so each later call
/// leaves the slot alone.
/// </summary>
public virtual void bossSelectLogic(int map)
{
if (dataControlS.bossSelect[map].Length > 8)
{
int startNum;
int endNum;
int randomNum;
int randomNum2;

// The branches split dataControlS.days into bands, mostly ten days wide (0-5, 6-9, 10-19, and so
// on); a day count that no band catches, such as 210 or more, falls through to the final else.
if (dataControlS.days > -1 && dataControlS.days < 6)
{
startNum = 0; endNum = 0; 
// Unity's integer Random.Range returns the minimum when both bounds are equal, so days 0 to 19
// always save "0".
randomNum = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0"));
}
else if (dataControlS.days > 5 && dataControlS.days < 10)
{
startNum = 0; endNum = 0; 
randomNum = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0"));
}
else if (dataControlS.days > 9 && dataControlS.days < 20)
{
startNum = 0; endNum = 0; 
randomNum = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0"));
}
else if (dataControlS.days > 19 && dataControlS.days < 30)
{
// Random.Range(0, 100) yields 0 to 99, so values 41 to 99 (59 of 100) give 0 and the rest give 1:
// about a 59% chance of "0" on days 20 to 29.
if (Random.Range(0, 100)>40) {randomNum=0;} else {randomNum=1;}
dataControlS.save_bossSelect(map, randomNum.ToString("N0"));
}
else if (dataControlS.days > 29 && dataControlS.days < 40)
{
// Only 51 to 99 (49 of 100) give 0 here, so "1" becomes slightly more likely than "0" on days 30
// to 39.
if (Random.Range(0, 100)>50) {randomNum=0;} else {randomNum=1;}
dataControlS.save_bossSelect(map, randomNum.ToString("N0"));
}
else if (dataControlS.days > 39 && dataControlS.days < 50)
{
// Only 71 to 99 (29 of 100) give 0, so on days 40 to 49 "1" is saved about 71% of the time.
if (Random.Range(0, 100)>70) {randomNum=0;} else {randomNum=1;}
dataControlS.save_bossSelect(map, randomNum.ToString("N0"));
}
else if (dataControlS.days > 49 && dataControlS.days < 55)
{
// The two digits always differ, so days 50 to 54 save "01" (49%) or "10" (51%).
if (Random.Range(0, 100)>50) {randomNum=0; randomNum2=1;} else {randomNum=1; randomNum2=0;}
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 54 && dataControlS.days < 70)
{
startNum = 1; endNum = 3; 
// The integer maximum is exclusive, so each digit is 1 or 2 and the saved string is one of "11",
// "12", "21", "22"; the two digits are rolled independently.
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 69 && dataControlS.days < 80)
{
startNum = 1; endNum = 3; 
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 79 && dataControlS.days < 90)
{
// From day 80 the exclusive upper bound rises to 4, so each digit can now also be 3.
startNum = 1; endNum = 4; 
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 89 && dataControlS.days < 100)
{
startNum = 2; endNum = 4; 
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 99 && dataControlS.days < 110)
{
// Example: with bounds 2 and 5 each digit is 2, 3 or 4, so a saved value could be "42".
startNum = 2; endNum = 5; 
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 109 && dataControlS.days < 120)
{
startNum = 2; endNum = 6;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 119 && dataControlS.days < 130)
{
startNum = 3; endNum = 6;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 129 && dataControlS.days < 140)
{
startNum = 3; endNum = 7;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 139 && dataControlS.days < 150)
{
startNum = 3; endNum = 7;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 149 && dataControlS.days < 160)
{
startNum = 3; endNum = 7;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 159 && dataControlS.days < 170)
{
startNum = 4; endNum = 7;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 169 && dataControlS.days < 180)
{
startNum = 4; endNum = 7;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 179 && dataControlS.days < 190)
{
startNum = 4; endNum = 7;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 189 && dataControlS.days < 200)
{
startNum = 4; endNum = 7;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else if (dataControlS.days > 199 && dataControlS.days < 210)
{
startNum = 4; endNum = 7;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
else
{
// Past the listed bands the roll stays at 4 to 6 per digit, the same as days 160 to 209.
startNum = 4; endNum = 7;
randomNum = Random.Range(startNum, endNum);
randomNum2 = Random.Range(startNum, endNum);
dataControlS.save_bossSelect(map, randomNum.ToString("N0") + randomNum2.ToString("N0"));
}
}
}

/// <summary>
/// Moves weaponGroupNumber one step within 0 to 4 and places gunIcon_leftGroup at the local y that
/// belongs to the new group. Any direction other than 1 or -1 does nothing. A step past either end
/// (up from 4, down from 0) also changes nothing.
/// </summary>
public virtual void weaponGroupChange(int direction)
{
if (direction == 1)
{
	// The y positions for groups 0 to 4 are 0, 6.85, 13.69, 20.54 and 25.57, and the -1 branch
	// below uses the same table in reverse.
	if (weaponGroupNumber == 0)
	{
		gunIcon_leftGroup.transform.localPosition = new Vector3(gunIcon_leftGroup.transform.localPosition.x, 6.85f, gunIcon_leftGroup.transform.localPosition.z);
		weaponGroupNumber++;
	}
	else if (weaponGroupNumber == 1)
	{
		gunIcon_leftGroup.transform.localPosition = new Vector3(gunIcon_leftGroup.transform.localPosition.x, 13.69f, gunIcon_leftGroup.transform.localPosition.z);
		weaponGroupNumber++;
	}
	else if (weaponGroupNumber == 2)
	{
		gunIcon_leftGroup.transform.localPosition = new Vector3(gunIcon_leftGroup.transform.localPosition.x, 20.54f, gunIcon_leftGroup.transform.localPosition.z);
		weaponGroupNumber++;
	}

	else if (weaponGroupNumber == 3)
	{
		gunIcon_leftGroup.transform.localPosition = new Vector3(gunIcon_leftGroup.transform.localPosition.x, 25.57f, gunIcon_leftGroup.transform.localPosition.z);
		weaponGroupNumber++;
	}
}	
else if (direction == -1)
{
	if (weaponGroupNumber == 1)
	{
		gunIcon_leftGroup.transform.localPosition = new Vector3(gunIcon_leftGroup.transform.localPosition.x, 0, gunIcon_leftGroup.transform.localPosition.z);
		weaponGroupNumber--;
	}
	else if (weaponGroupNumber == 2)
	{
		gunIcon_leftGroup.transform.localPosition = new Vector3(gunIcon_leftGroup.transform.localPosition.x, 6.85f, gunIcon_leftGroup.transform.localPosition.z);
		weaponGroupNumber--;
	}
	else if (weaponGroupNumber == 3)
	{
		gunIcon_leftGroup.transform.localPosition = new Vector3(gunIcon_leftGroup.transform.localPosition.x, 13.69f, gunIcon_leftGroup.transform.localPosition.z);
		weaponGroupNumber--;
	}
	else if (weaponGroupNumber == 4)
	{
		gunIcon_leftGroup.transform.localPosition = new Vector3(gunIcon_leftGroup.transform.localPosition.x, 20.54f, gunIcon_leftGroup.transform.localPosition.z);
		weaponGroupNumber--;
	}
}

}

/// <summary>
/// Refreshes the selected weapon's panel in timed stages: scale the info menu, highlight the
/// weapon, update buy/upgrade text, then show level markers with a particle and start the
/// current-stats coroutine. The stages are about 0.25 s apart, so the whole refresh takes about 1.1
/// s.
/// </summary>
public virtual IEnumerator weaponInfoUpdate_now(float value1)
{
// valueConvert2 maps 0..1 onto 0.25..1, for example value1 0.5 gives 0.625, so menus[2] is scaled
// to 0.21 × 0.625 ≈ 0.131 on x and y.
float menuScale = valueConvert2(value1, 0.25f, 1);

	if (selectWeapon == 1)
	{
	// adOn is set by pauseMenu, so the fade on the sound and music icons plays only on the first
	// refresh of weapon 1 after the pause menu opened; it is then cleared below.
	if (adOn)
	{
	puase_menus[1].GetComponent<fadeUp>().starts = true;
	puase_menus[2].GetComponent<fadeUp>().starts = true;
	}
	puase_menus[1].transform.position = new Vector3(puase_menus[1].transform.position.x, 86.11f, puase_menus[1].transform.position.z);
	puase_menus[2].transform.position = new Vector3(puase_menus[2].transform.position.x, 103.22f, puase_menus[2].transform.position.z);
	
	adOn = false;
	}
	menus[2].transform.localScale = new Vector3(0.21f*menuScale, menus[2].transform.localScale.y, menus[2].transform.localScale.z);
	menus[2].transform.localScale = new Vector3(menus[2].transform.localScale.x, 0.21f*menuScale, menus[2].transform.localScale.z);

	yield return new WaitForSeconds(0.25f);
	
	gunSelectionPan();	
	
	yield return new WaitForSeconds(0.25f);
	
	upgradeLogic();
	
	
	yield return new WaitForSeconds(0.25f);
	// upgrade_weapon is -1 for an unbought weapon and 0 to 4 once owned, so adding 1 gives 0 to 5
	// lit markers.
	gunLevelLogic_now((int)(dataControlS.upgrade_weapon[selectWeapon] + 1));
	// The current-stats coroutine draws the *_now bars and the texts.
	StartCoroutine(new WeaponStatsNowGenerator(this).GetEnumerator());
	yield return new WaitForSeconds(0.25f);

	yield return new WaitForSeconds(0.1f);
}


/// <summary>
/// Same panel refresh as weaponInfoUpdate_now, but it also starts the stats coroutine after one
/// frame and uses gunLevelLogic, which spawns no particle. delay serves as both the 0..1 scale
/// input and the stats coroutine's delay.
/// </summary>
public virtual IEnumerator weaponInfoUpdate(float delay)
{
float menuScale = valueConvert2(delay, 0.25f, 1);

	if (selectWeapon == 1)
	{
	if (adOn)
	{
	puase_menus[1].GetComponent<fadeUp>().starts = true;
	puase_menus[2].GetComponent<fadeUp>().starts = true;
	}
	puase_menus[1].transform.position = new Vector3(puase_menus[1].transform.position.x, 86.11f, puase_menus[1].transform.position.z);
	puase_menus[2].transform.position = new Vector3(puase_menus[2].transform.position.x, 103.22f, puase_menus[2].transform.position.z);
	
	adOn = false;
	}
	yield return null;
	menus[2].transform.localScale = new Vector3(0.21f*menuScale, menus[2].transform.localScale.y, menus[2].transform.localScale.z);
	menus[2].transform.localScale = new Vector3(menus[2].transform.localScale.x, 0.21f*menuScale, menus[2].transform.localScale.z);
	// The stats coroutine draws the bars, markers, clip and ammo texts, price and seals after delay seconds.
	StartCoroutine(new WeaponStatsGenerator(delay, this).GetEnumerator());

// Everything after this runs only if the mouse button went down in the frame after the yield
// above.
if (Input.GetMouseButtonDown(0))
{
	yield return new WaitForSeconds(0.25f);
	
	gunSelectionPan();	
	
	yield return new WaitForSeconds(0.25f);
	
	upgradeLogic();
	
	
	yield return new WaitForSeconds(0.25f);
	gunLevelLogic((int)(dataControlS.upgrade_weapon[selectWeapon] + 1));
	yield return new WaitForSeconds(0.25f);

	// The last stage also moves the weapon-group strip one step up, which stops at group 4.
	weaponGroupChange(1);
	yield return new WaitForSeconds(0.1f);
}
}


/// <summary>
/// Sets the buy button, equip button, sale tags and price text for selectWeapon from its upgrade
/// state. -1 means unbought: if dataControlS.level has reached gunBuyLevel it shows BUY, otherwise
/// UNLOCK. 0 to 3 show the next upgrade price, and 4 hides the buy button.
/// </summary>
public virtual void upgradeLogic()
{
text_buy.text = "UPGRADE";
text_equip.transform.parent.gameObject.SetActive(true);	
text_buy.transform.parent.gameObject.SetActive(true);	
// For the weapon already equipped the equip button's parent is hidden, so its UNEQUIP text is set
// but not shown.
if (selectWeapon == dataControlS.equip)
{
text_equip.transform.parent.gameObject.SetActive(false);
text_equip.text = "UNEQUIP";
equipCheck.text = "EQUIPPED";
}
else
{
text_equip.transform.parent.gameObject.SetActive(true);
text_equip.text = "EQUIP";
equipCheck.text = "UNEQUIPPED";
}
	
buttons[0].SetActive(true);
text_unlockDesc.SetActive(false);
buttons[3].SetActive(false);

// All sale tags are hidden first. When a sale is running, only unbought weapons from
// dcControlS.lowerSaleWeapon upward get a tag again, so owned weapons and lower indexes never keep
// a stale tag.
for (int i=0; i<saleTextOnGun.Length; i++)
{
saleTextOnGun[i].gameObject.SetActive(false);
}
if (dcControlS.salePer > 0)
{
for (int i=dcControlS.lowerSaleWeapon; i<saleTextOnGun.Length; i++)
{
	if (dataControlS.upgrade_weapon[i] == -1)
	{
	saleTextOnGun[i].gameObject.SetActive(true);
	saleTextOnGun[i].text = dcControlS.salePer.ToString("N0") + "%OFF";	
	}
}
}

if (dataControlS.upgrade_weapon[selectWeapon] == -1)//처음 무기로만 로직 분리
{
// The discounted price is truncated to int, for example price 1000 at salePer 30 gives 1000 − 300
// = 700, and price 999 at 15% gives 849.15, stored as 849.
priceTemp = (int)(dataControlS.gunPrice[selectWeapon] - dataControlS.gunPrice[selectWeapon] * (dcControlS.salePer*0.01f));

buttons[0].SetActive(false);
text_equip.transform.parent.gameObject.SetActive(false);
		if (dataControlS.level >= gunBuyLevel[selectWeapon])//레벨 달성
		{
		if (dataControlS.upgrade_weapon[selectWeapon] > -1)
		{
		}
		else
		{
		text_buy.text = "BUY";
		}
		
		
			if (dcControlS.salePer > 0)
			{
				
					// Weapons 0 and 1 are priced in $ and never show the sale price. Weapons from
					// 2 up are priced in G and are discounted only from lowerSaleWeapon up.
					if (selectWeapon < 2)
					{
					text_buyPrice.text = "$" + dataControlS.gunPrice[selectWeapon].ToString("N0");	
					}
					else
						if (selectWeapon >= dcControlS.lowerSaleWeapon)
						{
							text_buyPrice.text = "G" + dataControlS.gunPrice[selectWeapon] + " > "+ "G" +  priceTemp.ToString("N0");
							buttons[3].SetActive(true);
							buttons[3].GetComponent<TextMesh>().text = dcControlS.salePer + "% OFF";
						}
						else
						{
						text_buyPrice.text = "G" + dataControlS.gunPrice[selectWeapon].ToString("N0");
						}
			}
			else
			{				
					if (selectWeapon < 2)
					{
					text_buyPrice.text = "$" + dataControlS.gunPrice[selectWeapon].ToString("N0");	
					}
					else
					{
					text_buyPrice.text = "G" + dataControlS.gunPrice[selectWeapon].ToString("N0");
					}

				
			}
		}
		else//잠금만
		{
		// Below the required level the label shows that level, for example "UNLOCK(L. 12)", and
		// the price below adds the unlock surcharge.
		text_buy.text = "UNLOCK" + "(L. " + gunBuyLevel[selectWeapon] + ")";

			if (dcControlS.salePer > 0)
			{
				if (selectWeapon < 2)
				{
				// The surcharge is price × gunUnlockPriceMult − price, for example price 100 with
				// multiplier 3 shows "$100+200".
				text_buyPrice.text = "$" + dataControlS.gunPrice[selectWeapon] + "+" + (dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult - dataControlS.gunPrice[selectWeapon]).ToString("N0");
				}
				else
					if (selectWeapon >= dcControlS.lowerSaleWeapon)
					{
					// On sale the full and discounted base prices are shown with the same
					// surcharge, for example "G500+1,000 > 400+1,000" at 20% off; the surcharge
					// itself is not discounted.
					text_buyPrice.text = "G" + dataControlS.gunPrice[selectWeapon] + "+" + (dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult - dataControlS.gunPrice[selectWeapon]).ToString("N0") + " > " +  priceTemp.ToString("N0")+ "+"+ (dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult - dataControlS.gunPrice[selectWeapon]).ToString("N0");
					buttons[3].SetActive(true);
					buttons[3].GetComponent<TextMesh>().text = dcControlS.salePer + "% OFF";
					}
					else
					{
					text_buyPrice.text = "G" + dataControlS.gunPrice[selectWeapon] + "+" + (dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult - dataControlS.gunPrice[selectWeapon]).ToString("N0");
					}
					text_unlockDesc.SetActive(true);
			}
			else
			{
				if (selectWeapon < 2)
				{
				text_buyPrice.text = "$" + dataControlS.gunPrice[selectWeapon] + "+" + (dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult - dataControlS.gunPrice[selectWeapon]).ToString("N0");
				}
				else
				{
				text_buyPrice.text = "G" + dataControlS.gunPrice[selectWeapon] + "+" + (dataControlS.gunPrice[selectWeapon] * dataControlS.gunUnlockPriceMult - dataControlS.gunPrice[selectWeapon]).ToString("N0");	
				}
					text_unlockDesc.SetActive(true);
			}
		}

}
else
{
// Owned weapons at upgrade level n (0 to 3) show the next price from upgradePrice_(n+1), always in
// $.
if (dataControlS.upgrade_weapon[selectWeapon] == 0)
{
text_buyPrice.text = "$" + upgradePrice_1[selectWeapon].ToString("N0");
}
else if (dataControlS.upgrade_weapon[selectWeapon] == 1)
{
text_buyPrice.text = "$" + upgradePrice_2[selectWeapon].ToString("N0");
}
else if (dataControlS.upgrade_weapon[selectWeapon] == 2)
{
text_buyPrice.text = "$" + upgradePrice_3[selectWeapon].ToString("N0");
}
else if (dataControlS.upgrade_weapon[selectWeapon] == 3)
{
text_buyPrice.text = "$" + upgradePrice_4[selectWeapon].ToString("N0");
}
else if  (dataControlS.upgrade_weapon[selectWeapon] == 4)
{
// Level 4 is the top, so the price is blanked and the buy button's parent is hidden.
text_buyPrice.text = "";
text_buy.transform.parent.gameObject.SetActive(false);	
}
}
}

/// <summary>
/// Opens the pause panel and arms adOn so the next weapon-1 info refresh fades in the sound and
/// music icons.
/// </summary>
public virtual void pauseMenu()
{

puase_menus[0].SetActive(true);

// Each item is set to the active state it already has, so items 1 and 2 keep showing whether sound
// and music are muted.
if (puase_menus[1].active)
{
puase_menus[1].SetActive(true);
}
else
{
puase_menus[1].SetActive(false);
}

if (puase_menus[2].active)
{
puase_menus[2].SetActive(true);
}
else
{
puase_menus[2].SetActive(false);
}
adOn = true;
}
public virtual void soundOnOff()
{
// puase_menus[1] being active marks sound as muted: toggling it on sets the global AudioListener
// volume to 0, and toggling it off sets it back to 1.
if (puase_menus[1].active)
{
puase_menus[1].SetActive(false);
AudioListener.volume = 1f;
}
else
{
puase_menus[1].SetActive(true);
AudioListener.volume = 0f;
}
}
public virtual void musicOnOff()
{
// Same toggle for music, but only bgSound's volume changes, so other sounds keep playing.
if (puase_menus[2].active)
{
puase_menus[2].SetActive(false);
bgSound.volume = 1f;
}
else
{
puase_menus[2].SetActive(true);
bgSound.volume = 0f;
}
}


/// <summary>
/// Clears every highlight and then shows the one at selectWeapon, which must be a valid index into
/// selectionPan.
/// </summary>
public virtual void gunSelectionPan()
{
for (int k = 0; k<selectionPan.Length; k++)
{
selectionPan[k].SetActive(false);
}

selectionPan[selectWeapon].SetActive(true);
}

/// <summary>
/// All five markers are cleared before the first markers entries are lit, so a lower count than
/// before leaves no old markers lit.
/// </summary>
public virtual void gunLevelLogic_now(int markers)
{
for (int i=0; i<5; i++)
{
gunLevel[i].SetActive(false);
}

for (int i=0; i<markers; i++)
{
gunLevel[i].SetActive(true);
}


	// The particle appears on the newest marker for 1 to 4. At 5 (fully upgraded) no particle
	// plays. markers must not exceed 5, since gunLevel is indexed up to markers - 1.
	if (markers == 1)
	{
	Instantiate(gunLevelParticle, gunLevel[0].transform.position, Quaternion.identity);
	}
	else if (markers == 2)
	{
	Instantiate(gunLevelParticle, gunLevel[1].transform.position, Quaternion.identity);
	}
	else if (markers == 3)
	{
	Instantiate(gunLevelParticle, gunLevel[2].transform.position, Quaternion.identity);
	}
	else if (markers == 4)
	{
	Instantiate(gunLevelParticle, gunLevel[3].transform.position, Quaternion.identity);
	}
}

/// <summary>
/// Same marker reset as gunLevelLogic_now, without the particle; markers must be 0 to 5.
/// </summary>
public virtual void gunLevelLogic(int markers)
{
for (int i=0; i<5; i++)
{
gunLevel[i].SetActive(false);
}

for (int i=0; i<markers; i++)
{
gunLevel[i].SetActive(true);
}
}

public virtual void gunLevelLogic_play(int markers)
{
// The in-play display has only 4 markers, so markers here must be 0 to 4.
for (int i=0; i<4; i++)
{
gunLevel_play[i].SetActive(false);
}

for (int i=0; i<markers; i++)
{
gunLevel_play[i].SetActive(true);
}
}

/// <summary>
/// Maps currentValue from minValue..maxValue onto 0..1, for example (5, 0, 10) gives 0.5. Values
/// outside the range are not clamped, and equal min and max divide by zero, giving Infinity or NaN.
/// </summary>
public virtual float valueConvert(float currentValue, float minValue, float maxValue) {
	return (currentValue - minValue) / (maxValue - minValue);
}

/// <summary>
/// Inverse of valueConvert: maps 0..1 back onto minValue..maxValue, for example (0.5, 0.25, 1)
/// gives 0.625, also without clamping.
/// </summary>
public virtual float valueConvert2(float currentValue, float minValue, float maxValue) {
	return currentValue * (maxValue - minValue) + minValue;
}

/// <summary>
/// Writes each shop item's owned count (upgrade level + 1) and gold price into etcItem_Text. It
/// then hides the shop entries that can no longer be bought.
/// </summary>
public virtual void etcUpdate()
{
// Each count is written to two slots, 0-3/12/16 and 4-7/13/17, so both copies of the item list
// show the same value.
etcItem_Text[16].text = "X " + (dataControlS.upgrade_armor + 1).ToString("N0");
etcItem_Text[0].text = "X " + (dataControlS.upgrade_power + 1).ToString("N0");
etcItem_Text[1].text = "X " + (dataControlS.upgrade_fireRate + 1).ToString("N0");
etcItem_Text[2].text = "X " + (dataControlS.upgrade_doubleXP + 1).ToString("N0");
etcItem_Text[3].text = "X " + (dataControlS.upgrade_doubleCash + 1).ToString("N0");
etcItem_Text[12].text = "X " + (dataControlS.upgrade_magazine + 1).ToString("N0");
etcItem_Text[17].text = "X " + (dataControlS.upgrade_armor + 1).ToString("N0");
etcItem_Text[4].text = "X " + (dataControlS.upgrade_power + 1).ToString("N0");
etcItem_Text[5].text = "X " + (dataControlS.upgrade_fireRate + 1).ToString("N0");
etcItem_Text[6].text = "X " + (dataControlS.upgrade_doubleXP + 1).ToString("N0");
etcItem_Text[7].text = "X " + (dataControlS.upgrade_doubleCash + 1).ToString("N0");
etcItem_Text[13].text = "X " + (dataControlS.upgrade_magazine + 1).ToString("N0");
etcItem_Text[18].text = dataControlS.price_armor.ToString("N0")+"G";
etcItem_Text[8].text = dataControlS.price_power.ToString("N0")+"G";
etcItem_Text[9].text = dataControlS.price_fireRate.ToString("N0")+"G";
etcItem_Text[10].text = dataControlS.price_doubleXP.ToString("N0")+"G";
etcItem_Text[11].text = dataControlS.price_doubleCash.ToString("N0")+"G";
etcItem_Text[14].text = dataControlS.price_magazine.ToString("N0")+"G";

// Infinite bullets and no-reload are one-time purchases and hide once above 0. The other items
// hide once their level goes past 3, the fourth purchase.
if (dataControlS.upgrade_infiniteBullet>0){
etcItems[0].SetActive(false);	
}

if (dataControlS.upgrade_noReload>0){
etcItems[1].SetActive(false);	
}

if (dataControlS.upgrade_armor>3){
etcItems[7].SetActive(false);	
}

if (dataControlS.upgrade_power>3){
etcItems[2].SetActive(false);	
}

if (dataControlS.upgrade_fireRate>3){
etcItems[3].SetActive(false);	
}

if (dataControlS.upgrade_doubleXP>3){
etcItems[4].SetActive(false);	
}

if (dataControlS.upgrade_doubleCash>3){
etcItems[5].SetActive(false);	
}

if (dataControlS.upgrade_magazine>3){
etcItems[6].SetActive(false);	
}
}

/// <summary>
/// Fills the pre-game ready screen: armor health, armor upgrade price, the bullet-type check icons
/// and, as in etcUpdate, hides finished items.
/// </summary>
public virtual void etcUpdate_ready()
{

// The stored armor health float is shown rounded with a percent sign, for example 87.6 shows as
// "88%".
text_armorHealth.text = PlayerPrefs.GetFloat("kdjde_ieiidjfu499if").ToString("N0")+"%";
text_armor_upgradePrice.text = dataControlS.price_armor.ToString("N0");

int bulletSelT = PlayerPrefs.GetInt("fjjrllkj_994kdf_9k9ir133");
// Selection 0 clears both check icons, 1 checks icon 1 and 2 checks icon 0; any other stored value
// leaves the icons as they were.
if (bulletSelT == 0)
{
icon_check_bullet[0].SetActive(false);
icon_check_bullet[1].SetActive(false);
}
else if (bulletSelT == 1)
{
icon_check_bullet[0].SetActive(false);
icon_check_bullet[1].SetActive(true);
}
else if (bulletSelT == 2)
{
icon_check_bullet[0].SetActive(true);
icon_check_bullet[1].SetActive(false);
}


// Each finished item hides its top and list entries and blanks the shared text_upgradePrice.
if (dataControlS.upgrade_infiniteBullet>0){
menus_ready_top[0].SetActive(false);
menus_ready[0].SetActive(false);
text_upgradePrice.text = "";
}

if (dataControlS.upgrade_noReload>0){
menus_ready_top[1].SetActive(false);
menus_ready[1].SetActive(false);
text_upgradePrice.text = "";
}

if (dataControlS.upgrade_doubleXP>3){
menus_ready_top[2].SetActive(false);
menus_ready[2].SetActive(false);
text_upgradePrice.text = "";
}

if (dataControlS.upgrade_doubleCash>3){
menus_ready_top[3].SetActive(false);
menus_ready[3].SetActive(false);
text_upgradePrice.text = "";
}

if (dataControlS.upgrade_power>3){
menus_ready_top[4].SetActive(false);
menus_ready[4].SetActive(false);
text_upgradePrice.text = "";
}

if (dataControlS.upgrade_fireRate>3){
menus_ready_top[5].SetActive(false);
menus_ready[5].SetActive(false);
text_upgradePrice.text = "";
}

if (dataControlS.upgrade_magazine>3){
menus_ready_top[6].SetActive(false);
menus_ready[6].SetActive(false);
text_upgradePrice.text = "";
}


// GameObject.Find only finds active objects, so once the button has been deactivated later calls
// get null, and the null check skips it.
if ((dataControlS.upgrade_armor>3) && (GameObject.Find("button_armor_upgrade") != null)){
GameObject.Find("button_armor_upgrade").SetActive(false);

}
}



/// <summary>
/// Opens the not-enough-money popup with a title and the needed amount. It picks the cash or gold
/// icon, then chooses the smallest bank product whose amount is above needMoney, storing its index
/// in selProduct and showing its amount. The count argument's incoming value is overwritten.
/// </summary>
public virtual void popUp_noGold_(string titles, int needMoney, string moneyMore, int selIcon, int count, int selProducts)
{
popUp_buy_noMoney[0].SetActive(true);
popUp_buy_noMoney[1].GetComponent<TextMesh>().text = titles;
popUp_buy_noMoney[2].GetComponent<TextMesh>().text = needMoney.ToString()+moneyMore;
// selIcon 0 means cash; any other value is treated as gold.
if (selIcon == 0)//cash
{
popUp_buy_noMoney[3].SetActive(true);
popUp_buy_noMoney[4].SetActive(false);
}
else//gold
{
popUp_buy_noMoney[3].SetActive(false);
popUp_buy_noMoney[4].SetActive(true);
}
if (selIcon == 0)//cash//item upgrade
{
// Example: needing 200,000 cash falls in the second tier, so selProduct becomes 5 and the popup
// offers 315,000; any amount of 1,500,000 or more offers product 7 with 3,000,000.
if ((needMoney > -1) && (needMoney < 105000))//2.99
	{
	selProduct = 4;
	count = 105000;
	}
	else if ((needMoney > 104999) && (needMoney < 315000))//4.99
	{
	selProduct = 5;
	count = 315000;
	}
	else if ((needMoney > 314999) && (needMoney < 1500000))//9.99
	{
	selProduct = 6;
	count = 1500000;
	}
	else//19.99
	{
	selProduct = 7;
	count = 3000000;
	}
}
else//gold
{
// Gold uses products 0 to 3, for example needing 400 gold picks product 2 with 1,500, and 1,500 or
// more picks product 3 with 3,125.
if ((needMoney > -1) && (needMoney < 155))//1.99
	{
	selProduct = 0;
	count = 155;
	}
	else if ((needMoney > 154) && (needMoney < 375))//3.99
	{
	selProduct = 1;
	count = 375;
	}
	else if ((needMoney > 374) && (needMoney < 1500))//7.99
	{
	selProduct = 2;
	count = 1500;
	}
	else//15.99
	{
	selProduct = 3;
	count = 3125;
	}
}
// N0 adds group separators, so 315000 shows as "X 315,000".
popUp_buy_noMoney[5].GetComponent<TextMesh>().text = "X " + count.ToString("N0");
}

/// <summary>
/// Switches to the third main menu and the third shop panel, hiding the other two of each.
/// </summary>
public virtual void goBank()
{
menus[0].SetActive(false);
menus[1].SetActive(false);
menus[2].SetActive(true);

shopMenu[0].SetActive(false);
shopMenu[1].SetActive(false);
shopMenu[2].SetActive(true);
}

/// <summary>
/// Money and gold are shown as whole numbers with group separators.
/// </summary>
public virtual void moneyUpdate()
{
text_money.text = dataControlS.money.ToString("N0");
text_gold.text = dataControlS.gold.ToString("N0");
}

/// <summary>
/// Shows the player level, for example "Lv.12".
/// </summary>
public virtual void levelUpdate()
{
text_level.text = "Lv." + dataControlS.level.ToString("N0");
}

/// <summary>
/// Shows the grenade and health-kit counts from the saved data.
/// </summary>
public virtual void subWeaponUpdate()
{
text_grenade.text = dataControlS.grenade.ToString("N0");
text_healthKit.text = dataControlS.healthKit.ToString("N0");
}


}
