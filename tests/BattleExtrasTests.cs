// C5-C8, C12-C18: the battle's extra jobs, from the main menu (a map or mission, button_enter, button_play) by typed
// commands; the saved state a player would have (days, guns, map clears) is written in a first run.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class BattleExtrasTests
{
	static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);
	/// <summary>
	/// Reads the named public field by reflection from the enemyControl of the spawner's first
	/// enemy prefab, then casts it to a GameObject. A name with no such public field makes GetField
	/// return null, and GetValue then throws.
	/// </summary>
	static GameObject EnemyItem(string field) => (GameObject)typeof(enemyControl).GetField(field)
		.GetValue(GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>().enemys[0].GetComponent<enemyControl>());

	// A first run saves the state (pistol owned, the day, more), a new run opens the map (or the place given) and plays.
	static string ToBattle(int days, Action more = null, string place = "location_1", string play = "button_enter button_play",
		int seed = 1, bool desktop = false)
	{
		// The same prefs value goes to both Start calls below, so the second run begins from what
		// the first one saved.
		var prefs = NewPrefs();
		Start(prefs, seed);
		Data.save_upgrade_weapon(0, 1);
		Data.save_days(days);
		// Runs inside the first run, after the pistol and the day are saved, so anything it sets
		// is part of the saved state too.
		more?.Invoke();
		Run("quit");
		Start(prefs, seed);
		// Set only in the second run, after its Start and before any tap.
		if (desktop) Engine.DeviceType = DeviceType.Desktop;
		Run("wait 1", "tap " + place);
		// Each space-separated word is tapped in order. The default taps button_enter and then
		// button_play, while C13 passes the single word button_play_mission.
		foreach (var b in play.Split(' ')) Run("tap " + b);
		Run("wait 1");
		Assert.Equal(BattleScene.Name, Engine.SceneName);
		return prefs;
	}

	/// <summary>
	/// Clones the spawner's first enemy prefab at (x, 0, z) with no rotation, so a test can place a
	/// zombie exactly where a shot or blast should reach.
	/// </summary>
	static enemyControl Zombie(float x, float z) => ((GameObject)UnityEngine.Object.Instantiate(GameObject.Find("pivot_enemyLine")
		.GetComponent<spawn_enemy>().enemys[0], new Vector3(x, 0, z), Quaternion.identity)).GetComponent<enemyControl>();

	/// <summary>
	/// Gun(7, 4) saves 5 as weapon 7's upgrade value, equips weapon 7 and saves 500 rounds for it;
	/// it is called inside ToBattle's first run.
	/// </summary>
	static void Gun(int gun, int tier) { Data.save_upgrade_weapon(gun, tier + 1); Data.save_equip(gun); Data.save_ammo(gun, 500); }

	// Aims at the first live boss and fires until none is left.
	static void KillBosses(float seconds) => WaitFor(() => Tagged("enemy_boss").All(b => b.GetComponent<enemyControl>().deadCheck), seconds, () =>
	{
		var boss = Tagged("enemy_boss").FirstOrDefault(b => !b.GetComponent<enemyControl>().deadCheck);
		if (boss) { AimAt(boss.GetComponent<enemyControl>().headOBJ); Run("press button_shoot", "wait 0.5", "release"); }
	});

	// The camera looks along -z, so a drag to the left moves the aim (and the grenade) to +x.
	[Fact]
	public void C5_GrenadesLandWhereTheDragMovedTheAimAndALauncherShellKillsWhatItHits()
	{
		ToBattle(1, () => Gun(7, 4));
		// Two zombies stand 6 units either side of the middle at depth 8. The first throw, after a
		// drag of -400, must land at x 8, killing the left one at x 6 and sparing the right one at
		// x -6.
		var left = Zombie(6, 8);
		var right = Zombie(-6, 8);
		Run("drag -400 0", "tap button_grenade", "wait 1");
		Assert.Equal((8f, true, false), (Shoot.grenadePositionX, left.deadCheck, right.deadCheck));
		// Only a second after the first throw, this tap throws nothing: the count stays at 3 and
		// the last position at 8. After 9 more seconds, with the aim now 400 pixels the other way,
		// the next tap lands at -8 and the count falls to 2.
		Run("drag 800 0", "tap button_grenade", "wait 1");
		Assert.Equal(("3", 8f), (Text("text_grenade"), Shoot.grenadePositionX));
		Run("wait 9", "tap button_grenade", "wait 1");
		Assert.Equal((-8f, true), (Shoot.grenadePositionX, right.deadCheck));
		Assert.Equal(("2", 2), (Text("text_grenade"), Data.grenade));
		// A fresh zombie straight ahead at depth 12 is the launcher's target. The kills count is
		// read first, so the check below needs the count to rise rather than reach a fixed number.
		var target = Zombie(0, 12);
		AimAt(target.gameObject);
		int kills = Shoot.kills;
		Run("tap button_launchGrenade", "wait 0.3");
		Assert.Contains(Engine.SceneObjects(), o => o.name == "bomb_launcher(Clone)");
		Assert.Equal(("4", true, true), (Text("text_launcher"), target.deadCheck, Shoot.kills > kills));
		// A tap on another button before the shell bursts does not move its blast.
		Run("wait 1");
		var next = Zombie(0, 12);
		AimAt(next.gameObject);
		Run("tap button_launchGrenade", "tap button_reload", "wait 0.3");
		Assert.True(next.deadCheck);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void C6_DamageTakesArmorFirstThenHealthAndAKitRefills()
	{
		// The float saved under this key is the armor the battle starts with, 15 here, as the next
		// assert shows.
		ToBattle(1, () => PlayerPrefs.SetFloat("kdjde_ieiidjfu499if", 15));
		Assert.Equal(15, Player.armorValue);
		// Steps single frames, at most 900, until the first hit changes the armor. After one more
		// frame, health is still 100 while the blood screen is up, so that hit came off the armor
		// alone.
		for (int i = 0; i < 900 && Player.armorValue == 15; i++) Engine.Step();
		Engine.Step();
		Assert.Equal((100f, true), (Player.healthValue, Player.bloodScreen.activeSelf));
		// Health falls only after the armor is used up, which the zero armor below confirms.
		WaitFor(() => Player.healthValue < 100, 30);
		Assert.Equal(0, Player.armorValue);
		Run("tap button_firstAidKit");
		// The kit puts health back to 100, and the kit count, both shown and saved, drops to 2.
		Assert.Equal((100f, "2", 2), (Player.healthValue, Text("text_healthKit"), Data.healthKit));
	}

	// The items lie at the front's height, where a zombie killed at the front drops them (y -0.07 z^2).
	[Fact]
	public void C7_ShotItemsGiveTheirPickupsAndAGasTankBurstKillsTheZombiesNearIt()
	{
		ToBattle(1);
		var items = new[] { "item_healthKit", "item_shield", "item_gold", "item_grenade", "item_gambling", "item_powerUp", "item_money" };
		// Clones the seven drop prefabs in a row at one height, with z running from 22 (health
		// kit) down to 16 (money). Only the health kit is aimed at, yet after the 2.3 second burst
		// every pickup is checked.
		for (int i = 0; i < items.Length; i++) UnityEngine.Object.Instantiate(EnemyItem(items[i]), new Vector3(0, -15.75f, 22 - i), Quaternion.identity);
		AimAt(GameObject.Find("item_healthKit(Clone)"));
		Run("press button_shoot", "wait 2.3", "release");
		// One value per pickup: kit count shown as 4, armor 10, gold 4, grenades shown as 5 and
		// the gambling flag 1.
		Assert.Equal(("4", 10f, 4, "5", 1), (Text("text_healthKit"), Player.armorValue, Data.gold, Text("text_grenade"), Data.gamblingCheck));
		Assert.True(Shoot.powerUpSec > 0);
		Assert.Equal(Shoot.itemMoneyValue, Shoot.incom_money);
		// The gas tank is the item manager's first item, cloned at depth 6. The zombie below
		// stands about 1.7 units from it in x and z (1.6 across, 0.5 nearer).
		var tank = (GameObject)UnityEngine.Object.Instantiate(GameObject.Find("item_manager").GetComponent<itemControl>().items[0], new Vector3(0, -2.52f, 6), Quaternion.identity);
		AimAt(tank);
		var zombie = Zombie(-1.6f, 5.5f);
		Run("press button_shoot");
		// Fires for up to 180 frames, stopping once the tank is destroyed; a destroyed object
		// tests false.
		for (int i = 0; i < 180 && tank; i++) Engine.Step();
		Run("release");
		Assert.False(tank);
		Assert.Contains(Engine.SceneObjects(), o => o.name == "gasTankBomb(Clone)");
		Assert.True(zombie.deadCheck);
	}

	[Fact]
	public void C8_AThrownAxeHitsThePlayerOrIsShotDown()
	{
		ToBattle(4);
		// Returns the first throw prefab held by the event control on the sprite of the spawner's
		// second enemy prefab.
		GameObject Axe() => GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>().enemys[1].GetComponent<enemyControl>().spriteOBJ
			.GetComponent<eventControl>().throws[0];
		var axe = Axe();
		// An axe placed in front of the camera at depth 10 must hit within a second, vanish and
		// take 10 times damageMult off the 100 health; with a damageMult of 1 that leaves 90.
		var mine = UnityEngine.Object.Instantiate(axe, new Vector3(0, 3, 10), Quaternion.identity);
		Run("wait 1");
		Assert.False(mine);
		Assert.Equal(100 - 10 * Player.damageMult, Player.healthValue, 3);
		// Waits up to 40 seconds for an enemy's own throw to come nearer than depth 6 before
		// shooting it.
		WaitFor(() => Tagged("throw").Any(t => t.transform.position.z < 6), 40);
		var thrown = Tagged("throw").First(t => t.transform.position.z < 6);
		var tc = thrown.GetComponent<throwControl>();
		AimAt(thrown);
		Run("press button_shoot");
		for (int i = 0; i < 60 && !tc.brokenOn; i++) Engine.Step();
		Run("release");
		Assert.True(tc.brokenOn && thrown.transform.position.z < 12);
		Run("wait 0.5");
		Assert.False(thrown);
		// A thrown bomb shot down by the shotgun's pellets explodes once.
		ToBattle(1, () => Gun(6, 0));
		var bomb = ((GameObject)UnityEngine.Object.Instantiate(Axe(), new Vector3(0, 3, 4), Quaternion.identity)).GetComponent<throwControl>();
		(bomb.bombOn, bomb.bombOBJ) = (true, Shoot.bombEx);
		AimAt(bomb.gameObject);
		Run("press button_shoot");
		for (int i = 0; i < 90 && bomb; i++) Engine.Step();
		Run("release");
		// Several shotgun pellets can hit the bomb, yet exactly one bombEx clone may exist.
		Assert.Equal((true, 1), (bomb.health <= 0, Engine.SceneObjects().Count(o => o.name == "bombEx(Clone)")));
	}

	[Fact]
	public void C12_ABossDeathPaysGoldClearsTheStageAndRerollsTheBoss()
	{
		// Day 3, with map 0 saved as cleared 4 times, brings on a boss round; weapon 21 is
		// equipped for it.
		ToBattle(3, () => { Data.save_mapClear(0, 4); Gun(21, 0); });
		Assert.True(dontDestroyControl.bossOn);
		// The boss tutorial popup holds time at 0 until its OK is tapped, and the saved boss
		// choice for the map reads "0" before the fight.
		Assert.Equal((0f, "0"), (Time.timeScale, Data.bossSelect[0]));
		Run("tap button_ok_tutorial_boss");
		Assert.Single(Tagged("enemy_boss"));
		KillBosses(20);
		Run("wait 1");
		// Gold is 6, and the saved boss choice has changed away from "0"; that change is the
		// reroll.
		Assert.Equal(("STAGE CLEAR", 6, "##########"), (Text("successText"), Data.gold, Data.bossSelect[0]));
		// The map's clear count goes from 4 to 5 and the day from 3 to 4.
		Assert.Equal((5, 4), (Data.mapClear[0], Data.days));
		Assert.Equal(0, Engine.Errors);
		// A boss killed at the front, after its attack, neither attacks nor backs off again.
		ToBattle(3, () => Data.save_mapClear(0, 4));
		Run("tap button_ok_tutorial_boss");
		var boss = Tagged("enemy_boss")[0].GetComponent<enemyControl>();
		// Steps until the boss has attacked and that attack has ended, at most 900 frames, then
		// kills it outright with a million damage.
		for (int i = 0; i < 900 && !(boss.attackCheck && !boss.attackOn); i++) Engine.Step();
		boss.healthMinus(1e6f);
		Run("wait 0.5");
		Assert.Equal((true, false, false), (boss.deadCheck, boss.backOn, boss.attackOn));
	}

	[Fact]
	public void C13_AMissionWinRaisesTheMissionCountAndPaysItsGold()
	{
		// Day 30, with the int under this key set to 4; B6 shows the same save as MISSION 4 on the
		// mission popup.
		ToBattle(30, () => { PlayerPrefs.SetInt("fjjr__94i9jj_9_99ir133", 4); Gun(21, 0); }, "location_mission2", "button_play_mission");
		Assert.Equal(2, Tagged("enemy_boss").Length);
		KillBosses(30);
		Run("wait 1");
		// The mission count rises from 4 to 5. The 70 in the gold sum is the mission reward B6
		// shows, added to three payments of 3.
		Assert.Equal(("STAGE CLEAR", 5, 3 + 3 + 3 + 70), (Text("successText"), PlayerPrefs.GetInt("fjjr__94i9jj_9_99ir133"), Data.gold));
		// A mission win keeps the day at 30, unlike the boss clear in C12, which moves it on by
		// one.
		Assert.Equal(30, Data.days);
		// Back in the menu the next battle is a plain one again.
		Run("wait 3", "tap tapToContinue", "wait 1");
		Assert.Equal(("mainMenu", false, false), (Engine.SceneName, dontDestroyControl.missionOn, dontDestroyControl.bossOn));
	}

	[Fact]
	public void C14_PauseStopsTheShakeAndTheSettingsAndTheSliderValueAreSaved()
	{
		ToBattle(1);
		// A blast's shake, then the pause: the camera goes back to rest and its popup stands still.
		GameObject.Find("Main Camera").SendMessage("vibrate_cam");
		Run("tap button_pause");
		// Read straight after the pause, so the equality below shows the popup did not move during
		// the half second.
		var at = Shoot.popUp_pause.transform.position;
		Run("wait 0.5");
		Assert.Equal((0f, true, new Vector3(0, -6, 25), at), (Time.timeScale, Shoot.popUp_pause.activeSelf,
			GameObject.Find("Main Camera").transform.position, Shoot.popUp_pause.transform.position));
		// While paused, toggles vibration, effects and sound, then drags the slider knob 100
		// pixels right.
		Run("tap button_vibrate", "tap button_fx", "tap button_sound", "drag sliderButton 100 0");
		// Each value is set by one of the taps above: pause label (NORMAL), postFX 0, the int
		// under this key 0 and volume 0.
		Assert.Equal(("(NORMAL)", 0, 0, 0f), (Text("puase_menus3"), Data.postFX, PlayerPrefs.GetInt("niiekjjfio_oii893"), AudioListener.volume));
		var x = Engine.ScreenPointOf(GameObject.Find("sliderButton")).x;
		Run("tap button_resume");
		Assert.Equal(1, Time.timeScale);
		// A 100 pixel drag adds 100/320 to 0.46, so 0.46 + 0.3125 = 0.7725.
		Assert.Equal(0.46 + 100 / 320.0, Data.touchSense, 0.001);
		// The camera's vertical touch sensitivity is a quarter of that, about 0.193.
		Assert.Equal(Data.touchSense * 0.25, GameObject.Find("Main Camera").GetComponent<cameraControl>().sensivity_touch.y, 0.001);
		Run("tap button_pause", "tap button_quit", "tap button_quit_yes", "wait 2");
		Assert.Equal("mainMenu", Engine.SceneName);
		Run("tap location_1", "tap button_enter", "tap button_play", "wait 1", "tap button_pause");
		Assert.Equal(x, Engine.ScreenPointOf(GameObject.Find("sliderButton")).x, 1);
	}

	[Fact]
	public void C15_TheFirstDayTutorialRunsAndTheEnemyAndRushTutorialsWaitForOk()
	{
		ToBattle(0);
		Assert.True(GameObject.Find("tuto0"));
		Run("wait 8");
		Assert.Equal("HOLD SHOOT TO FIRE", Text("tuto1"));
		Run("wait 19");
		Assert.True(GameObject.Find("tuto4"));
		Assert.Equal(4, Tagged("enemy1").Length);
		Run("wait 50");
		Assert.False(Shoot.tutorialGroup.activeSelf);
		// Once the tutorial ends, grenades show 5, kits show 4 and time runs at normal speed.
		Assert.Equal(("5", "4", 1f), (Text("text_grenade"), Text("text_healthKit"), Time.timeScale));
		Assert.InRange(Shoot.gameSec, 20, 30);
		Assert.Equal(0, Engine.Errors);
		// Day 3 with startCheck 3, and the armor float (the key used in C6) set to 100.
		ToBattle(3, () => { Data.startCheckSave_(3); PlayerPrefs.SetFloat("kdjde_ieiidjfu499if", 100); });
		// The enemy tutorial stops time, and its OK sets the time scale back to 1.
		WaitFor(() => Time.timeScale == 0, 30);
		Assert.True(GameObject.Find("pupUp_tutorial_enemy"));
		Run("tap button_ok_tutorial_enemy");
		Assert.Equal(1, Time.timeScale);
		WaitFor(() => Shoot.tutorialGroup2.activeSelf, 15);
		Run("wait 1");
		// When the rush tutorial shows, time stops again and startCheck has moved from 3 to 4.
		Assert.Equal((0f, 4), (Time.timeScale, Data.startCheck));
		Run("tap button_ok_tutorial2_rush");
		Assert.Equal((1f, "RUSH!"), (Time.timeScale, Text("text_alert")));
	}

	[Fact]
	public void C16_TheRemoveAdsOfferInBattleGoesToBilling()
	{
		ToBattle(6, seed: 4);
		Run("wait 15");
		Run("tap no_banner");
		Assert.Equal((0f, true), (Time.timeScale, Shoot.popUp_noBanner.activeSelf));
		Run("tap button_buyNoAds");
		// The BillingStandIn on the camera records each billing call; this entry names the no-ads
		// item.
		Assert.Contains("billing: inapp_noAds_30gold unpaid", GameObject.Find("Main Camera").GetComponent<BillingStandIn>().calls);
		// After the purchase call, time runs again, and gold and grenades still read 3 and 4.
		Assert.Equal((1f, 3, 4), (Time.timeScale, Data.gold, Data.grenade));
	}

	[Fact]
	public void C17_TheFreeGiftAfterARoundGivesOnePrizeCardSaved()
	{
		var prefs = ToBattle(0, () => Data.startCheckSave_(5));
		WaitFor(() => Shoot.popUp_clear.activeSelf, 40);
		// Money, gold, grenades and health kits, in the same order as the names in the parse
		// below.
		int[] Totals() => new[] { Data.money, Data.gold, Data.grenade, Data.healthKit };
		var before = Totals();
		Run("tap text_freeGift", "wait 2");
		// Single throws unless exactly one active object carries giftLogic, so this also checks
		// that exactly one card is shown.
		var card = Engine.SceneObjects().Single(o => o.GetComponent<giftLogic>() && o.activeInHierarchy);
		var prize = card.GetComponent<TextMesh>().text;
		Run("wait 1", "tap text_freeGift", "tap text_freeGift2", "wait 3");
		var gain = new int[4];
		// Splits the prize text into a name and an amount. For a text such as gold25, TrimEnd
		// gives gold (index 1) and the digits from the first digit give 25. A name not in the list
		// gives index -1, and the assignment then throws.
		gain[Array.IndexOf(new[] { "money", "gold", "grenade", "healthKit" }, prize.TrimEnd("0123456789".ToCharArray()))] = int.Parse(prize.Substring(prize.IndexOfAny("0123456789".ToCharArray())));
		// Only the won total changes, by exactly the amount on the card; after the restart below
		// the totals are the same, so the prize was saved.
		Assert.Equal(before.Zip(gain, (a, b) => a + b), Totals());
		Run("quit");
		Start(prefs);
		Assert.Equal(before.Zip(gain, (a, b) => a + b), Totals());
	}

	[Fact]
	public void C18_OnADesktopTheKeysFireReloadBuyThrowHealPauseAndAnswerTheRetry()
	{
		ToBattle(1, desktop: true);
		// Space fires one round and r reloads, leaving 288 - 1 = 287 in reserve and the clip back
		// at 12.
		Run("key space", "key r", "wait 2");
		Assert.Equal(("12", "287"), (Text("text_ammoClip"), Text("text_ammoTotal")));
		Run("key a", "key b");
		// The a key buys 25 rounds (287 + 25 = 312), leaving 2500 money as button_buyAmmo does in
		// C4. The b key throws a grenade, leaving 3 shown.
		Assert.Equal(("312", 2500, "3"), (Text("text_ammoTotal"), Data.money, Text("text_grenade")));
		Run("key p");
		Assert.Equal(0, Time.timeScale);
		Run("key s");
		Assert.Equal((0f, true, 0f), (Time.timeScale, Shoot.popUp_pause.activeSelf, AudioListener.volume));
		Run("key r");
		Assert.Equal(1, Time.timeScale);
		WaitFor(() => Player.healthValue < 100, 20);
		Run("key h");
		Assert.Equal((100f, "2"), (Player.healthValue, Text("text_healthKit")));
		// Presses t on each poll, for up to 90 seconds, until the retry menu appears.
		WaitFor(() => GameObject.Find("menu_retry"), 90, () => Run("key t"));
		// The n key answers no to the retry, and space then leaves the failed round for the menu.
		Run("key n", "wait 2");
		Assert.Equal("MISSION FAILED", Text("successText"));
		Run("key space", "wait 2");
		Assert.Equal("mainMenu", Engine.SceneName);
		Assert.Equal(0, Engine.Errors);
	}
}
