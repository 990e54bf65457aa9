// C1-C4, C9-C11 (C3 with C10): a battle started from the main menu (location_1, button_enter, button_play), driven by typed commands.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class BattleTests
{
	static spawn_enemy Spawner => GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>();
	static GameObject[] Enemies => GameObject.FindGameObjectsWithTag("enemy1");

	// The pistol owned (as the weapon shop leaves it), then map 1, the ready popup and play.
	static void ToBattle(int days = 0, int gold = 0)
	{
		Start(NewPrefs());
		Run("wait 1");
		Data.save_upgrade_weapon(0, 1);
		Data.save_days(days);
		Data.save_gold(gold);
		Data.startCheckSave_(2); // past the first-day tutorial (C15)
		Run("tap location_1", "tap button_enter", "tap button_play", "wait 1");
		Assert.Equal(BattleScene.Name, Engine.SceneName);
	}

	[Fact]
	public void C1_TheRoundStartsWithTheEquippedGunAndTheTimer()
	{
		ToBattle();
		Assert.StartsWith("gun0_0", GameObject.FindWithTag("gunGroup").name);
		Assert.Equal(new[] { "12", "288", "3", "4" }, new[] { Text("text_ammoClip"), Text("text_ammoTotal"), Text("text_healthKit"),
			Text("text_grenade") });
		// Drops the first three characters of the timer text and reads the rest as seconds, which
		// must lie between 28 and 29.9 just after the round starts.
		Assert.InRange(float.Parse(Text("text_gameTime").Substring(3)), 28f, 29.9f);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void C2_ZombiesComeToTheFrontAndHurtThePlayer()
	{
		ToBattle();
		Run("wait 14");
		Assert.True(Enemies.Length >= 3);
		// Spawned enemies sit at the scene root, with no parent.
		Assert.All(Enemies, e => Assert.Null(e.transform.parent));
		Assert.Contains(Enemies, e => e.transform.position.z >= 15);
		Assert.True(Player.healthValue < 100);
		// A jump while backing off ends 2 units back.
		var back = ((GameObject)UnityEngine.Object.Instantiate(Spawner.enemys[0], new Vector3(0, 0, 12), Quaternion.identity)).GetComponent<enemyControl>();
		var ev = back.spriteOBJ.GetComponent<eventControl>();
		Run("wait 0.2");
		back.backOn = true;
		ev.StartCoroutine(ev.anim_jump());
		Run("wait 1.5");
		Assert.False(ev.jumpOn);
	}

	[Fact]
	public void C4_ReloadRefillsTheClipAndBuyAmmoCostsMoney()
	{
		ToBattle();
		Run("press button_shoot", "wait 1", "release");
		// Counts the rounds fired in the one second hold: a clip showing 5 gives 7, inside the
		// allowed 6 to 8.
		int fired = 12 - int.Parse(Text("text_ammoClip"));
		Assert.InRange(fired, 6, 8);
		Run("tap button_reload", "wait 2.5");
		Assert.Equal(new[] { "12", (288 - fired).ToString() }, new[] { Text("text_ammoClip"), Text("text_ammoTotal") });
		Run("tap button_buyAmmo");
		// Buying adds 25 rounds and leaves 2500 money.
		Assert.Equal((288 - fired + 25).ToString(), Text("text_ammoTotal"));
		Assert.Equal(2500, Data.money);
	}

	[Fact]
	public void C9_TheRushComesWhenTimeRunsOutAndEndsTheDay()
	{
		ToBattle(1);
		WaitFor(() => Spawner.rushOn, 35);
		Assert.Equal("RUSH!", Text("text_alert"));
		// Kills every enemy1 on each poll so the rush can end. By then the rush has sent 15, and
		// the day moves from 1 to 2.
		WaitFor(() => Shoot.popUp_clear.activeSelf, 60, () => { foreach (var e in Enemies) e.GetComponent<enemyControl>().healthMinus(1e6f); });
		Assert.Equal(15, Spawner.rushCount);
		Assert.Equal("STAGE CLEAR", Text("successText"));
		Assert.Equal(2, Data.days);
	}

	[Fact]
	public void C3_C10_DraggingAimsHoldingShootKillsAndTheClearPaysWithTheMenuShowingTheNewTotals()
	{
		ToBattle();
		WaitFor(() => Enemies.Any(e => e.transform.position.z > 9), 20);
		var target = Enemies.First(e => e.transform.position.z > 9);
		AimAt(target);
		// AimAt must bring the target within 15 pixels of the middle of the 960 pixel wide screen,
		// x 480.
		Assert.InRange(Engine.ScreenPointOf(target).x, 465, 495);
		Run("press button_shoot", "wait 2", "release");
		Assert.True(Shoot.kills >= 1);
		Assert.False(target);
		WaitFor(() => GameObject.Find("tapToContinue") != null, 35);
		// Reads a shown reward such as $1,234 as 1234.
		int reward = int.Parse(Text("text_reward").TrimStart('$').Replace(",", ""));
		Assert.True(reward > 0);
		string xp = Data.xp.ToString("N0");
		Run("tap tapToContinue", "wait 1");
		Assert.Equal("mainMenu", Engine.SceneName);
		// The menu adds its day-1 starter bonus (5000) on the first return.
		Assert.Equal(new[] { (3000 + reward + 5000).ToString("N0"), "1 Days Later..." }, new[] { Text("text_money"), Text("text_days") });
		Run("tap location_1", "tap button_enter");
		// The XP read before leaving the battle is what the play popup now shows before its slash.
		Assert.StartsWith(xp + "/", Text("text_play6"));
		// Days 50-59 pay as days 40-49 and 60-69 do.
		ToBattle(55);
		Assert.Equal(1f, Shoot.moneyMult);
	}

	[Fact]
	public void C11_DeathOpensRetryAndBothAnswersWork()
	{
		ToBattle(5, 7);
		WaitFor(() => Enemies.Length >= 2, 10);
		foreach (var e in Enemies) e.GetComponent<enemyControl>().healthMinus(1e6f);
		WaitFor(() => GameObject.Find("menu_retry") != null, 60);
		Assert.Equal("10", Text("text_goldCount"));
		Run("tap button_yes_retry", "wait 0.5");
		Assert.Null(GameObject.Find("menu_retry"));
		// Answering yes brings health back to 100, and gold drops from 7 to 5.
		Assert.Equal(100, Player.healthValue);
		Assert.Equal(5, Data.gold);
		WaitFor(() => GameObject.Find("menu_retry") != null, 90);
		Run("tap button_no_retry", "wait 2");
		Assert.Equal("MISSION FAILED", Text("successText"));
		Assert.NotNull(GameObject.Find("tapToContinue"));
		// The failed round's score comes from the reward it shows.
		Assert.Equal("$" + (Shoot.rewards + Shoot.incom_money).ToString("N0"), Text("text_reward"));
		Assert.True(Shoot.score > 0);
	}

	// shootControl.clearLogic: the rank factor (A 1.3 ... E 0.9, F 0.8) was stored in an int, so E and F paid nothing.
	[Fact]
	public void ARankEClearStillPaysNineTenthsOfTheKillMoney()
	{
		ToBattle();
		WaitFor(() => Enemies.Length >= 2, 10);
		foreach (var e in Enemies) e.GetComponent<enemyControl>().healthMinus(1e6f);
		// Forcing hitCount to 9 on each poll makes the round rank E.
		WaitFor(() => Shoot.popUp_clear.activeSelf, 35, () => Player.hitCount = 9);
		Assert.Equal("E", Text("rankOBJ"));
		// Three kills give 120 kill money. The range is then 97 to 118: 120 times 0.9 times 0.9,
		// and 120 times 1.1 times 0.9, each truncated.
		Assert.InRange(Shoot.rewards, (int)(Shoot.kills * 40 * 0.9f * 0.9f), (int)(Shoot.kills * 40 * 1.1f * 0.9f));
	}
}
