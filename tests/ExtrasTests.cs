// D1-D5: card game, discount sale, earning by video, rank screen and the small effects, driven through the host's
// scenes and typed commands; days and sale times are set as saved state before a start.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class ExtrasTests
{
	const string SalePer = "sdk87hh93_dk_39", SaleStart = "sdkk993_dk_=3jd9_sdSS", MoneyVideos = "fjjr__9aqxik_kkk133";

	// Saves state in a run, then quits; the next Start shows it.
	static void Save(string prefs, Action save)
	{
		Start(prefs);
		save();
		Run("quit");
	}

	static string Ago(double hours) => DateTime.Now.AddHours(-hours).ToString(CultureInfo.InvariantCulture);

	[Fact]
	public void D1_PaidAndFreeFlipsSaveThePrizeAndReplayCloseAndBankWork()
	{
		var prefs = NewPrefs();
		Start(prefs, 3);
		Run("wait 1", "tap location_gambling", "tap button_prizes_close");
		Assert.Equal("(100X)", Text("text_title"));
		Run("tap card2", "wait 4");
		var won = Engine.SceneObjects().Select(o => o.GetComponent<cardLogic>()).Single(c => c != null && c.rewardOn);
		Assert.Equal(types_b.healthKit50, won.typeItem_);
		Assert.Equal(new[] { "0", "53" }, new[] { Text("text_gold"), Text("text_healthKit") });
		Run("tap button_gambling_replay");
		Assert.Empty(GameObject.FindGameObjectsWithTag("card"));
		Run("tap card3");
		Assert.NotNull(GameObject.Find("popUp_gambling_noGold"));
		Run("tap button_close_popUp_gambling_noGold", "tap button_gambling_bank");
		Assert.NotNull(GameObject.Find("shop_bank"));
		Assert.Null(GameObject.Find("cardGame"));
		Assert.Equal(0, Engine.Errors);
		Run("quit");

		// A free card (picked up in battle) opens the game at the start; its flip costs nothing and uses the card.
		Save(prefs, () => { Assert.Equal(53, Data.healthKit); Data.save_gamblingCheck(1); });
		Start(prefs, 4);
		Run("wait 1");
		Assert.Equal("(1X)", Text("text_title"));
		// With 0 gold a paid flip is refused; the free one deals.
		Run("tap card1", "wait 4");
		Assert.Null(GameObject.Find("popUp_gambling_noGold"));
		Assert.Single(Engine.SceneObjects().Select(o => o.GetComponent<cardLogic>()), c => c != null && c.rewardOn);
		Run("tap button_gambling_close");
		Assert.Null(GameObject.Find("cardGame"));
		Run("quit");
		Start(prefs, 5);
		Run("wait 1");
		Assert.Equal(0, Data.gamblingCheck);
		Assert.Null(GameObject.Find("cardGame"));
	}

	[Fact]
	public void D2_TheSaleStartsOnItsDayDiscountsGunsCountsDownAcrossRestartsAndEnds()
	{
		var prefs = NewPrefs();
		Save(prefs, () => Data.save_days(36));
		Start(prefs);
		Run("wait 1");
		// Sales start on days 1-27 of the month only.
		bool started = DateTime.Now.Day < 28;
		Assert.Equal(started, GameObject.Find("popUp_sale") != null);
		// The map's sale label shows the new sale's percent at once (it showed 0% until the next start).
		if (started)
			Assert.Equal(new[] { PlayerPrefs.GetInt(SalePer) + "% OFF!", PlayerPrefs.GetInt(SalePer) + "%OFF" },
				new[] { Text("text_salePer1"), Text("text_salePer") });

		// A 20% sale that started two hours ago, with gun 6 (the first on sale) equipped.
		Save(prefs, () => { PlayerPrefs.SetInt(SalePer, 20); PlayerPrefs.SetString(SaleStart, Ago(2)); Data.save_equip(6); });
		Start(prefs);
		Run("wait 1");
		var left = TimeSpan.Parse(Text("text_saleTime"), CultureInfo.InvariantCulture);
		Assert.InRange(left.TotalHours, 21.9, 22.01);
		var tag = GameObject.Find("mainGUI").GetComponent<mainMenuControl>().saleTextOnGun[6];
		Assert.Equal((true, "20%OFF"), (tag.gameObject.activeSelf, tag.text));
		Run("wait 2");
		Assert.True(TimeSpan.Parse(Text("text_saleTime"), CultureInfo.InvariantCulture) < left);
		Run("tap location_weaponShop");
		Assert.Equal(new[] { "G100+50 > 80+50", "20% OFF" }, new[] { Text("text_buyPrice"), Text("text_salePer") });
		// On a device whose dates read year first (yyyy-MM-dd, as in sv-SE) the same sale counts on.
		var device = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		device.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
		CultureInfo.CurrentCulture = device;
		try { Start(prefs); Run("wait 1"); Assert.InRange(TimeSpan.Parse(Text("text_saleTime"), CultureInfo.InvariantCulture).TotalHours, 21.9, 22.01); }
		finally { CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; }

		// 25 hours after its start the sale is over: no countdown, no tags, full prices.
		Save(prefs, () => { PlayerPrefs.SetString(SaleStart, Ago(25)); Data.save_days(1); });
		Start(prefs);
		Run("wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt(SalePer));
		Assert.Null(GameObject.Find("saleTime"));
		Assert.False(GameObject.Find("mainGUI").GetComponent<mainMenuControl>().saleTextOnGun[6].gameObject.activeSelf);
		Run("tap location_weaponShop");
		Assert.Equal("G100+50", Text("text_buyPrice"));
	}

	// Day 20: the menu offers a video for money on the equipped gun when short. Day 5 with the pistol owned: the
	// player dies, a video on the retry screen pays gold; after "no" the round's clear popup stamps the rank letter
	// (D4) and offers a video for gold again. Each video pays once (a second tap finds its button hidden).
	[Fact]
	public void D3_D4_MenuRetryAndRoundEndVideosPayAndTheRankIsStamped()
	{
		var prefs = NewPrefs();
		Save(prefs, () => Data.save_days(20));
		Start(prefs);
		Run("wait 1", "tap location_weaponShop", "wait 1", "tap button_earnMoneyVideo", "wait 1", "tap button_earnMoneyVideo", "wait 1");
		Assert.Equal(new[] { "5,000", "2000$" }, new[] { Text("text_money"), GameObject.Find("earnManagerMain").GetComponent<earnControl_main>().text_earn[0].text });
		Assert.Equal(1, PlayerPrefs.GetInt(MoneyVideos));
		// The menu's gold reward pays the gold value its offer chose.
		var menuEarn = GameObject.Find("earnManagerMain").GetComponent<earnControl_main>();
		menuEarn.earnGoldValue = 3;
		menuEarn.StartCoroutine(menuEarn.earnGold());
		Run("wait 1");
		Assert.Equal((6, "3G"), (Data.gold, menuEarn.text_earn[0].text));
		Assert.Equal(0, Engine.Errors);

		prefs = NewPrefs();
		Save(prefs, () => { Data.save_upgrade_weapon(0, 1); Data.save_days(5); PlayerPrefs.SetInt("fjjr__94ir80i49__dd__f33", 0); });
		Start(prefs);
		Run("wait 1", "tap location_1", "tap button_enter", "tap button_play", "wait 1");
		for (int i = 0; i < 120 && GameObject.Find("menu_retry") == null; i++) Run("wait 0.5");
		Run("wait 0.2", "tap button_earnGold_purchase", "wait 1", "tap button_earnGold_purchase", "wait 1");
		Assert.Equal(new[] { "6", "3G" }, new[] { Text("text_goldCount"), GameObject.Find("purchase_goldManager").GetComponent<earnControl_purchase>().text_earn[0].text });
		Run("tap button_no_retry");
		var rank = Shoot.rankOBJ.transform;
		float largest = 0;
		for (int i = 0; i < 60; i++) { Engine.Step(); largest = Math.Max(largest, rank.localScale.x); }
		Assert.True(largest > 3);
		Assert.Equal(Vector3.one, rank.localScale);
		Run("tap button_earnGoldVideo", "wait 1", "tap button_earnGoldVideo", "wait 1");
		Assert.Equal(10, Data.gold);
		Assert.Equal("4G", GameObject.Find("earnManager").GetComponent<earnControl>().text_earn[0].text);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void D4_TheSalesRankShowsTheListOnlineAndACountdownOffline()
	{
		var prefs = NewPrefs();
		Save(prefs, () => Data.save_days(30));
		Start(prefs);
		Run("wait 1", "tap location_sale", "tap button_salesRank");
		Assert.Matches(@"^\(3[6-9]\.\d%\)$", Text("rank_percent1"));
		Assert.NotNull(GameObject.Find("rank_6"));
		Assert.Null(GameObject.Find("rank_message"));

		Start(prefs);
		Engine.Online = false;
		Run("wait 1", "tap location_sale", "tap button_salesRank", "wait 2");
		Assert.Equal("5", Text("rank_time"));
		Assert.Null(GameObject.Find("rank_1"));
		Run("wait 6");
		Assert.StartsWith("wait", Text("rank_time"));
	}

	[Fact]
	public void D5_TheEffectsChangeTheirObjectsOverFrames()
	{
		Start(NewPrefs());
		Transform T(string n) => GameObject.Find(n).transform;
		var before = (T("fx_move").localPosition, T("fx_scale").localScale, T("fx_rotation").rotation, T("fx_lookAt").rotation);
		var trans = GameObject.Find("fx_trans").GetComponent<transPingPong>().GUIT;
		var icons = GameObject.Find("fx_icons").GetComponent<Renderer>().material;
		var seen = new System.Collections.Generic.HashSet<Texture>();
		for (int i = 0; i < 20; i++) { Engine.Step(); seen.Add(icons.mainTexture); }
		Assert.NotEqual(before, (T("fx_move").localPosition, T("fx_scale").localScale, T("fx_rotation").rotation, T("fx_lookAt").rotation));
		Assert.NotEqual(1f, trans.color.a);
		Assert.Equal(2, seen.Count);
		Assert.NotEqual(Vector2.zero, GameObject.Find("fx_uv").GetComponent<uvAnim3_Random>().offset);
		Assert.Equal(1999, GameObject.Find("fx_renderQueue").GetComponent<Renderer>().material.renderQueue);
		Assert.Equal("sc_city", GameObject.Find("fx_load").GetComponent<Renderer>().material.mainTexture.name);
		Assert.Null(GameObject.Find("fx_2day"));
		Assert.Null(GameObject.Find("fx_cursor").GetComponent<cursorChange>());
		Run("wait 2");
		Assert.Null(GameObject.Find("fx_delayOff"));
		Assert.Null(GameObject.Find("fx_destroy"));
		Assert.NotNull(GameObject.Find("fx_chartboost"));
		Run("tap fx_lockCursor");
		Assert.True(Screen.lockCursor);
		Assert.False(GameObject.Find("fx_lockCursor").GetComponent<GUITexture>().enabled);

		// On a desktop (a setting made before the start).
		Engine.Reset();
		Engine.PrefsFolder = NewPrefs();
		Engine.DeviceType = DeviceType.Desktop;
		Scenes.RegisterAll();
		Commands.Start();
		Run("wait 0.5");
		Assert.Null(GameObject.Find("fx_chartboost"));
		Assert.NotNull(GameObject.Find("fx_cursor").GetComponent<cursorChange>());
		// The time stop (the rush tutorial's, until its OK) is checked with C15.
	}
}
