// B1-B5, B7: item shop, abilities, weapon shop, world map, ready panel and battle start, bank and packs, driven
// through the host's scenes and typed commands; each checks what survives a restart.
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

/// <summary>
/// Each test changes the save through taps or the data manager, quits, then starts again on the
/// same prefs with another seed to read back what was written.
/// </summary>
public class MenuTests
{
	// A new run, past the menu's start delay.
	static System.IO.StringWriter New(string prefs, int seed = 1)
	{
		var log = Start(prefs, seed);
		Run("wait 0.5");
		return log;
	}

	/// <summary>
	/// Until this flag is set on mainGUI's BillingStandIn, each billing request is only logged as
	/// unpaid and grants nothing.
	/// </summary>
	static void Paid() => GameObject.Find("mainGUI").GetComponent<BillingStandIn>().paid = true;

	[Fact]
	public void B1_TheItemShopSellsForGoldOffersAPackWhenShortAndIsFreeAfterThePack()
	{
		var prefs = NewPrefs();
		var log = New(prefs);
		// With the 3 starting gold, menu8_item leaves 0 and raises health kits from 3 to 4;
		// menu7_item then opens the shortage popup asking for 4 more.
		Run("tap location_shop", "tap menu8_item", "tap menu7_item");
		Assert.Equal(new[] { "0", "4", "NOT ENOUGH GOLD!", "4 GOLD MORE.", "X 155" },
			Texts("text_gold", "text_healthKit", "text_noMoney1", "text_noMoney2", "text_noMoney5"));
		Run("tap buy_noMoney");
		Assert.Contains("billing: inapp_gold_140 unpaid", log.ToString());
		Paid();
		// Once paid, the free item pack is granted by sending its message straight to mainGUI:
		// grenades and health kits each go from 4 to 14, gold stays 0 and the item price reads
		// FREE.
		GameObject.Find("mainGUI").SendMessage("inapp_freeItemPack");
		Run("tap button_back_item", "tap location_shop", "tap menu1_item");
		Assert.Equal(new[] { "FREE", "0", "14", "14" }, Texts("itemPrice", "text_gold", "text_grenade", "text_healthKit"));
		Run("quit");
		New(prefs, 2);
		Assert.Equal(new[] { "0", "14", "14" }, Texts("text_gold", "text_grenade", "text_healthKit"));
	}

	[Fact]
	public void B2_AbilitiesCostGoldRaiseTheirPriceAndHideWhenMaxed()
	{
		var prefs = NewPrefs();
		New(prefs);
		// The four ability taps below spend 249 of these 997 gold, leaving 748.
		Data.save_gold(997);
		Run("tap location_shop", "tap menu_item_etc", "tap menu3_etc", "tap menu0_etc", "tap menu0_etc", "tap menu0_etc", "tap menu0_etc");
		Assert.Null(GameObject.Find("menu0_etc"));
		Assert.Equal(new[] { "X 2", "30G", "X 5", "486G", "748" }, Texts("etcItem_Text0", "etcItem_Text8", "etcItem_Text16", "etcItem_Text18", "text_gold"));
		Run("tap menu1_etc");
		// 748 held plus the 252 asked puts the second ability at 1,000 gold.
		Assert.Equal("252 GOLD MORE.", Text("text_noMoney2"));
		Run("tap button_close_popUp_buy", "tap menu_item_help3");
		Assert.NotNull(GameObject.Find("popUp_itemHelp"));
		Run("tap popUp_close_desc", "quit");
		New(prefs, 2);
		Run("tap location_shop", "tap menu_item_etc");
		// The maxed button stays hidden and gold stays 748, so level and spending were both saved.
		Assert.Null(GameObject.Find("menu0_etc"));
		Assert.Equal(new[] { "X 2", "748" }, Texts("etcItem_Text0", "text_gold"));
	}

	[Fact]
	public void B3_TheWeaponShopShowsStatsAndBuysUnlocksUpgradesEquipsAndSellsAmmo()
	{
		var prefs = NewPrefs();
		New(prefs);
		Data.save_gold(97);
		Run("tap location_weaponShop", "wait 0.5");
		var m = GameObject.Find("mainGUI").GetComponent<mainMenuControl>();
		// X scale of each stat bar, its drawn width; read first for the pistol so the next gun's
		// bars can be compared.
		float[] Bars() => new[] { m.bar_gunPower, m.bar_fireRate, m.bar_gunAcc, m.bar_reload }.Select(b => b.localScale.x).ToArray();
		var pistol = Bars();
		// The first buy takes money from 3,000 to 2,000 before the fourth icon is picked.
		Run("tap button_upgrade", "tap button_buy_gun", "wait 1.5", "tap icon_weapon3", "wait 0.5");
		Assert.Equal(new[] { "2,000", "UZI", "UNLOCK(L. 1)", "G30+15", "20", "0", "$700" }, Texts("text_money", "etcItem_Text15",
			"text_buy", "text_buyPrice", "text_clipAmmo", "text_wholeAmmo", "text_ammoPrice"));
		// Each stat bar is drawn within its frame, and differs from the pistol's.
		Assert.All(Bars().Zip(pistol), b => { Assert.InRange(b.First, 0.01f, 1f); Assert.NotEqual(b.Second, b.First); });
		Run("tap button_upgrade", "tap button_buy_gun", "wait 1.5", "tap button_equip", "tap button_ammo", "wait 0.5");
		// Ammo costs the $700 shown, so money falls from 2,000 to 1,300 and whole ammo goes from 0
		// to 25; gold ends at 55 of 97.
		Assert.Equal(new[] { "55", "1,300", "EQUIPPED", "25", "$2,000" }, Texts("text_gold", "text_money", "equipCheck", "text_wholeAmmo", "text_buyPrice"));
		Data.save_money(700);
		// With exactly 700 money the upgrade spends it all, marks the first level star and shows
		// $6,000 next.
		Run("tap button_upgrade", "tap button_buy_gun", "wait 1.5");
		Assert.Equal(new[] { "0", "*", "$6,000" }, Texts("text_money", "gunLevel1", "text_buyPrice"));
		Assert.True(m.bar_gunAcc_now.localScale.x > m.bar_gunAcc.localScale.x);
		Run("tap button_down");
		Assert.Equal(6.85f, m.gunIcon_leftGroup.transform.localPosition.y);
		// A drag's fling is used once: a later still tap leaves the list where it stopped.
		Run("drag icon_weapon7 0 40", "wait 1");
		float y = m.gunIcon_leftGroup.transform.localPosition.y;
		Run("tap equipCheck", "wait 1");
		Assert.Equal(y, m.gunIcon_leftGroup.transform.localPosition.y);
		// The ready panel's equipped and recommended models both go when the shop shows its gun.
		Run("tap button_back_weapon", "tap location_1", "tap button_enter", "tap location_weaponShop", "wait 0.5");
		Assert.Single(GameObject.FindGameObjectsWithTag("guns_anim"));
		Run("quit");
		New(prefs, 2);
		// icon_weapon3 is index 2 in the saved arrays: equipped, at upgrade level 1, with the 25
		// rounds bought.
		Assert.Equal((2, 1f, 25), (Data.equip, Data.upgrade_weapon[2], Data.wholeAmmo[2]));
	}

	[Fact]
	public void B4_TheMapOpensByDayShowsTheLocationAndPaysAFullClearOnce()
	{
		var prefs = NewPrefs();
		New(prefs);
		// Saved day and clear counts are only paid out and announced on the next start.
		Data.save_days(12);
		Data.save_mapClear(0, 10);
		Data.save_mapClear(1, 4);
		Run("quit");
		New(prefs, 2);
		// Gold 23 is the 3 starting gold plus the 20 paid for map 0's full clear.
		Assert.Equal(new[] { "DOWNTOWN CLEARED", "20 GOLD.", "23", "SUBURBS" }, Texts("text_rewardMap", "text_rewardGold", "text_gold", "text_newMap"));
		// At day 12 location_5 is open and location_6 is not.
		Assert.NotNull(GameObject.Find("location_5"));
		Assert.Null(GameObject.Find("location_6"));
		Run("tap button_rewardMessageOK", "tap button_newMapMessageOK", "tap location_2");
		// Map 1, saved with 4 clears, shows clearOBJ4 but not clearOBJ5; it also raises the boss
		// flag and stops map dragging while its popup is open.
		Assert.Equal(new[] { "HIGHWAY", "X 30", "*" }, Texts("text_mapName", "text_mapReward", "clearOBJ4"));
		Assert.Null(GameObject.Find("clearOBJ5"));
		Assert.True(dontDestroyControl.bossOn && GameObject.Find("bossOBJ") != null);
		Assert.False(GameObject.Find("mainGUI").GetComponent<mapDragControl2>().mapMoveOn);
		Run("tap button_close_popUp_location", "quit");
		New(prefs, 3);
		// Gold is still 23, so the full-clear reward is paid only once.
		Assert.Equal("23", Text("text_gold"));
		Assert.Equal(new[] { "100%", "BOSS" }, GameObject.Find("location_1").GetComponentsInChildren<TextMesh>()
			.Concat(GameObject.Find("location_2").GetComponentsInChildren<TextMesh>()).Where(t => t.name == "map_complete").Select(t => t.text));
	}

	[Fact]
	public void B5_TheReadyPanelSellsAndUpgradesThenPlayLoadsTheBattleWithTheMap()
	{
		var prefs = NewPrefs();
		New(prefs);
		Data.save_gold(47);
		Run("tap location_1", "tap button_enter");
		// On a new save, entering location_1 opens the mac10 buy popup; a gun is bought at the
		// weapon shop before entering again.
		Assert.NotNull(GameObject.Find("popUp_gunBuy_mac10"));
		Run("tap button_ok_message_mac10", "tap button_close_popUp_location", "tap location_weaponShop", "tap button_upgrade",
			"tap button_buy_gun", "wait 1.5", "tap button_back_weapon", "tap location_1", "tap button_enter");
		Assert.Equal(new[] { "300", "4", "3", "0/300   L.0" }, Texts("text_play3", "text_play4", "text_play5", "text_play6"));
		Run("tap button_grenade_play", "tap button_buyAmmo_play", "tap button_armor_repair", "tap menu_item_power", "tap button_upgrade_abillity");
		// Grenades go from 4 to 7 and ammo from 300 to 325, while gold falls from 47 to 22.
		Assert.Equal(new[] { "7", "325", "100%", "30", "22", "1,500" },
			Texts("text_play4", "text_play3", "text_armorHealth", "text_upgradePrice", "text_gold", "text_money"));
		Run("tap button_play", "wait 0.5");
		Assert.Equal(0, Engine.Errors);
		Assert.Equal(("gameScene", 1), (Engine.SceneName, dontDestroyControl.currentMap));
		Run("quit");
		New(prefs, 2);
		// Ammo bought on the ready panel is saved under index 0 of wholeAmmo.
		Assert.Equal((7, 1f, 325), (Data.grenade, Data.upgrade_power, Data.wholeAmmo[0]));
	}

	[Fact]
	public void B7_BankPacksAndNoAdsAskBillingWhichGrantsOnlyWhenPaid()
	{
		var prefs = NewPrefs();
		New(prefs);
		// Day 31 makes the restart open with the new-map message, which is dismissed first.
		Data.save_days(31);
		Run("quit");
		var log = New(prefs, 2);
		Run("tap button_newMapMessageOK", "tap limitedPack_arrow_right", "tap pack_1", "tap location_noAd", "tap button_buyNoAds",
			"tap text_money", "tap menu4_bank");
		Assert.Contains("billing: inapp_starterPack unpaid", log.ToString());
		Assert.Contains("billing: inapp_noAds_30gold unpaid", log.ToString());
		Assert.Contains("billing: inapp_gold_50 unpaid", log.ToString());
		// Unpaid, the starter pack, no-ads and bank taps leave money and gold at 3,000 and 3.
		Assert.Equal(new[] { "3,000", "3" }, Texts("text_money", "text_gold"));
		Paid();
		Run("tap menu4_bank", "tap button_back_item", "tap location_sale", "tap pack_1", "tap location_noAd", "tap button_buyNoAds");
		Assert.Equal(new[] { "63,000", "173", "17", "16" }, Texts("text_money", "text_gold", "text_grenade", "text_healthKit"));
		Run("quit");
		New(prefs, 3);
		Run("tap location_sale");
		// The bought starter pack is not offered after restart; pack_2 takes its place.
		Assert.Null(GameObject.Find("pack_1"));
		Assert.NotNull(GameObject.Find("pack_2"));
	}
}
