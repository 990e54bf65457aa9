// Stand-in for the Unity scene "mainMenu": the objects the scripts find by name, the panels and popups they toggle
// with the buttons (colliders) their taps are matched by, the texts they write, and the menu's inspector data in
// plain working form; every other inspector reference is a blank placeholder (Host.Fill).
// Layout: an orthographic camera 10 units high (64 px a unit); each button has its own cell of a 0.5-unit grid, so no
// two buttons overlap whichever panels are open; the gun icons have their own column (the list scrolls), the limited
// packs their own row (the carousel slides). Map buttons lie behind (z 20), panels at z 10, popups at z 5, help at z 3.
using System.Linq;
using UnityEngine;

/// <summary>
/// Build lays out the whole menu in one pass: it attaches every menu controller to mainGUI, creates
/// panels and their grid buttons, then sets the inspector arrays, runs MenuData.Apply and pads
/// whatever is still unset with Host.Fill. Only then does it hide the marks and add the data
/// manager and extras, which all need the finished references.
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// Index of the next free grid cell. Every B call shares it whatever the parent, so each name
	/// takes exactly one cell for the whole scene. Build resets it to 0, so building again reuses
	/// the same places.
	/// </summary>
	static int cell;

	// Buttons (space-separated names) under parent, each in the next free grid cell.
	static GameObject[] B(GameObject parent, string names, float z = 10)
	{
		// ToArray forces the lazy Select at once, so cells are taken now, in the order the names
		// are written.
		return names.Split(' ').Select(n =>
		{
			int c = cell++;
			// Cells fill 27 to a row, left to right, with rows stepping 0.5 down. For example, c =
			// 0 lands at (-5.75, 4.75), c = 26 at (7.25, 4.75), and c = 28 at c % 27 = 1, c / 27 =
			// 1, giving (-5.25, 4.25). The place is local to parent.
			var go = Host.Button(n, parent, -5.75f + 0.5f * (c % 27), 4.75f - 0.5f * (c / 27), z);
			// At 0.45 the unit collider leaves a 0.05 gap to its 0.5-spaced neighbours, so two
			// adjacent buttons never touch.
			go.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
			return go;
		}).ToArray();
	}

	// A panel or popup: hidden unless shown is true.
	static GameObject P(string name, GameObject parent, bool shown = false)
	{
		var go = Host.Obj(name, parent);
		// Children are still built under a hidden panel; they appear when its controller activates
		// it.
		go.SetActive(shown);
		return go;
	}

	static TextMesh T(string name, GameObject parent) => Host.Text(name, parent);
	static GameObject TG(string name, GameObject parent) => Host.Text(name, parent).gameObject;
	/// <summary>
	/// Returns the same object so it can be chained, as in Select(R).
	/// </summary>
	static GameObject R(GameObject go) { go.AddComponent<Renderer>(); return go; }

	public static void Build()
	{
		cell = 0;
		var cam = Host.Obj("Main Camera");
		cam.tag = "MainCamera";
		Host.Add<Camera>(cam);

		var gui = Host.Obj("mainGUI");
		// Every menu controller sits on the one mainGUI object, alongside the ad, billing and
		// platform components.
		var m = Host.Add<mainMenuControl>(gui);
		var dc = Host.Add<dcControl>(gui);
		var mission = Host.Add<missionControl>(gui);
		var guns = Host.Add<gunControl_group>(gui);
		var drag = Host.Add<mapDragControl2>(gui);
		Host.Add<AdsStandIn>(gui);
		Host.Add<BillingStandIn>(gui);
		Host.Add<PlatformStandIn>(gui);

		// HUD, always shown.
		var hud = Host.Obj("hud", gui);
		// text_money is both a tappable button (it takes a grid cell) and the money label.
		m.text_money = B(hud, "text_money")[0].AddComponent<TextMesh>();
		m.text_gold = T("text_gold", hud);
		m.text_level = T("text_level", hud);
		m.text_grenade = T("text_grenade", hud);
		m.text_healthKit = T("text_healthKit", hud);
		m.text_days = T("text_days", hud);
		B(hud, "button_setting button_quit");
		// The debug panel and its opener (shown by the stored unlock value; idCheck has its own for listed ids).
		m.button_allFunction = P("button_allFunction", hud);
		B(m.button_allFunction, "button_cheat", 5);
		m.popUp_cheat = P("popUp_cheat", gui);
		B(m.popUp_cheat, "text_moneyP10000 text_moneyP100000 text_moneyM10000 text_moneyM100 text_moneyZero text_goldZero " +
			"text_goldP10 text_goldP100 text_goldP1000 text_goldP1 text_goldM1 text_goldM10 text_goldM100 text_etcReset " +
			"text_gunBuyReset text_gold1000 text_cheatOn text_popUpOn text_popUpOff text_rankOff text_tapjoy text_bannerOn " +
			"text_bannerOff text_levelP text_levelM text_adOn text_adOff text_day text_day_minus text_day10 text_day_minus10 " +
			"text_playservice text_reset button_close_popUp_cheat button_bannerPage button_bannerStart button_bannerOn " +
			"button_bannerOff button_bannerStart2 button_bannerOn2 button_bannerOff2 button_tapjoy text_score text_rate", 5);

		// menus[0]: the world map (dragged by mapDragControl2).
		var mapMenu = P("menu_map", gui, true);
		var maps = Host.Obj("maps", mapMenu);
		drag.mapsOBJ = maps.transform;
		drag.mapMoveOn = true;
		drag.mapMoveSpeed = 1 / 64f;
		// The 19 map locations sit at z 20 with renderers. Their count sets the length of
		// map_complete and of the NEW marks MenuData builds from them.
		m.map_location = B(maps, string.Join(" ", Enumerable.Range(1, 19).Select(i => "location_" + i)), 20).Select(R).ToArray();
		mission.map_location = B(maps, "location_mission1 location_mission2 location_mission3", 20);
		// Indices used below: [4] location_comingSoon, [5] location_sale (limitedPack[15]) and [8]
		// location_noAd (buttons[2]).
		var places = B(maps, "location_shop button_shop location_weaponShop location_rank location_comingSoon location_sale " +
			"location_games location_support location_noAd location_gambling", 20);
		m.map_comingSoon = new[] { places[4] };
		places[4].SetActive(false);
		m.map_complete = m.map_location.Select(l => T("map_complete", l)).ToArray();

		// menus[1]: the weapon shop; the gun list scrolls (gunDragControl on gunIcon_group moves gunIcon_leftGroup).
		var weaponMenu = P("menu_weapon", gui);
		var iconGroup = Host.Obj("gunIcon_group", weaponMenu);
		m.gunIcon_leftGroup = Host.Obj("gunIcon_leftGroup", iconGroup);
		var gunDrag = Host.Add<gunDragControl>(iconGroup);
		gunDrag.mapsOBJ = m.gunIcon_leftGroup.transform;
		gunDrag.mapMoveOn = true;
		gunDrag.mapMoveLimitY = new Vector2(0, 29);
		gunDrag.mapMoveSpeed = 1 / 64f;
		gunDrag.accelBreakSpeed = 10;
		m.selectionPan = new GameObject[22];
		m.purchasedSeal = new GameObject[22];
		m.saleTextOnGun = new TextMesh[22];
		for (int i = 0; i < 22; i++)
		{
			// Icons are made with Host.Button, not B, so they take no grid cells. They form a
			// column at x -6.5, left of the grid's first cell, running from y 4 down to 4 - 1.7 *
			// 21 = -31.7 for the 22nd.
			var icon = Host.Button("icon_weapon" + (i + 1), m.gunIcon_leftGroup, -6.5f, 4 - 1.7f * i, 10);
			m.selectionPan[i] = P("selectionPan", icon);
			m.purchasedSeal[i] = R(P("purchasedSeal", icon));
			m.saleTextOnGun[i] = T("saleTextOnGun", icon);
			m.saleTextOnGun[i].gameObject.SetActive(false);
		}
		// wb[4] button_upgrade and wb[5] button_equip hold the buy and equip labels; wb[6]
		// button_ammo becomes buttons[0].
		var wb = B(weaponMenu, "button_back_weapon button_down button_up menu_item_selection1 button_upgrade button_equip button_ammo");
		m.text_buy = T("text_buy", wb[4]);
		m.text_buyPrice = T("text_buyPrice", weaponMenu);
		m.text_equip = T("text_equip", wb[5]);
		m.equipCheck = T("equipCheck", weaponMenu);
		// Slots 1, 4 and 5 stay null here; Host.Fill later gives them blank objects, keeping the
		// three set ones.
		m.buttons = new GameObject[6];
		m.buttons[0] = wb[6];
		m.buttons[2] = places[8];
		m.buttons[3] = TG("text_salePer", weaponMenu);
		m.text_unlockDesc = TG("text_unlockDesc", weaponMenu);
		m.gunLevel = Enumerable.Range(0, 5).Select(i => P("gunLevel", weaponMenu)).ToArray();
		// Slot 1 is left null only until the text object below exists.
		m.popUp_buy_gun = new[] { P("popUp_buy_gun", gui), null };
		B(m.popUp_buy_gun[0], "button_buy_gun button_close_popUp_buy_gun", 5);
		m.popUp_buy_gun[1] = TG("text_buyGun", m.popUp_buy_gun[0]);
		guns.gunPanPivot_equip = Host.Obj("gunPanPivot_equip", gui).transform;
		for (int i = 0; i < 22; i++)
		{
			var tiers = new GameObject[5];
			for (int t = 0; t < 5; t++)
			{
				tiers[t] = Engine.Prefab(Host.Obj("gun" + i + "_" + t));
				tiers[t].tag = "guns_anim";
				tiers[t].AddComponent<gunManager_>();
			}
			// Reflection sets the fields gunGroup_0 to gunGroup_21 by name, each to five tier
			// prefabs. GetField returns null for a missing name, so SetValue would then throw.
			typeof(gunControl_group).GetField("gunGroup_" + i).SetValue(guns, tiers);
		}
		m.gunLevelParticle = Engine.Prefab(Host.Obj("gunLevelParticle"));

		// The earn-by-video offer (its buttons[0] is the offer button, inside the group buttons[4] that earnMoney hides).
		var earn = Host.Add<earnControl_main>(Host.Obj("earnManagerMain", gui));
		earn.buttons = new GameObject[6];
		// earnVideo is the group earnMoney hides, and the offer button is its child, so hiding the
		// group hides the button too.
		earn.buttons[4] = Host.Obj("earnVideo", earn.gameObject);
		earn.buttons[0] = B(earn.buttons[4], "button_earnMoneyVideo", 5)[0];

		// menus[2]: the item shop with its tabs shopMenu[0] items, [1] abilities, [2] bank.
		var itemMenu = P("menu_item", gui);
		B(itemMenu, "button_back_item menu_item_item menu_item_etc menu_item_bank");
		// The items tab starts shown, but it stays invisible until menu_item itself is activated.
		m.shopMenu = new[] { P("shop_items", itemMenu, true), P("shop_etc", itemMenu), P("shop_bank", itemMenu) };
		B(m.shopMenu[0], "menu1_item menu2_item menu3_item menu4_item menu5_item menu6_item menu7_item menu8_item");
		m.itemPrice = Enumerable.Range(0, 8).Select(i => T("itemPrice", m.shopMenu[0])).ToArray();
		m.etcItems = B(m.shopMenu[1], "menu1_etc menu2_etc menu3_etc menu4_etc menu5_etc menu6_etc menu7_etc menu0_etc");
		// menu8_etc buys the magazine as menu7_etc does, so it sits in that row and hides with it when maxed.
		B(m.shopMenu[1], "menu8_etc menu_item_help1 menu_item_help2 menu_item_help3 menu_item_help4 menu_item_help5 " +
			"menu_item_help6 menu_item_help7 menu_item_help8")[0].transform.parent = m.etcItems[6].transform;
		B(m.shopMenu[2], "menu1_bank menu2_bank menu3_bank menu4_bank menu5_bank menu6_bank menu7_bank menu8_bank menu9_bank menu10_bank");
		m.text_removeAds = TG("text_removeAds", m.shopMenu[2]);
		m.text_removeAds.SetActive(false);
		m.menus = new[] { mapMenu, weaponMenu, itemMenu };
		// Only [0] is built here. Fill pads slots 1 to 8 with blanks, and those are hidden at the
		// end of Build.
		m.popUp_itemHelp = new GameObject[9];
		m.popUp_itemHelp[0] = P("popUp_itemHelp", gui);
		B(m.popUp_itemHelp[0], "popUp_close_desc", 5);

		// Pause panel: puase_menus[1]/[2] are the sound and music mute marks.
		m.puase_menus = new[] { P("menu_pause_main", gui), null, null };
		B(m.puase_menus[0], "button_resume button_contactUs button_sound button_music", 5);
		for (int i = 1; i < 3; i++)
		{
			m.puase_menus[i] = R(P(i == 1 ? "icon_soundOff" : "icon_musicOff", m.puase_menus[0]));
			m.puase_menus[i].AddComponent<fadeUp>();
		}
		m.popUp_quit = P("popUp_quit", gui);
		B(m.popUp_quit, "button_quit_yes button_quit_no", 5);

		// Map popup (location_N) with its clear marks and boss portraits, then the ready panel (button_enter).
		m.popUp_map = new[] { P("popUp_map", gui), null, null, null, null };
		B(m.popUp_map[0], "button_enter button_close_popUp_location", 5);
		m.popUp_map[1] = TG("text_mapName", m.popUp_map[0]);
		m.popUp_map[2] = R(Host.Obj("image_map", m.popUp_map[0]));
		m.popUp_map[3] = TG("text_mapReward", m.popUp_map[0]);
		m.popUp_map[4] = Host.Obj("mark_cleared", m.popUp_map[0]);
		// The ten clear marks are renamed and given a "*" text by MenuData.
		m.clearOBJ = Enumerable.Range(0, 10).Select(i => Host.Obj("clearOBJ", m.popUp_map[0])).ToArray();
		m.bossOBJ = Enumerable.Range(0, 4).Select(i => R(Host.Obj("bossOBJ", m.popUp_map[0]))).ToArray();
		// Slots 1 and 2 are never set here; since Fill keeps the length of 8, it fills them with
		// blank objects.
		m.popUp_play = new GameObject[8];
		var ready = m.popUp_play[0] = P("popUp_readyToPlay", gui);
		B(ready, "button_buyAmmo_play button_close_popUp_play button_grenade_play button_healthKit_play button_play button_recommend " +
			"button_armourPiercing button_hollowPoint button_armor_repair button_armor_upgrade", 5);
		m.menus_ready_top = B(ready, "menu_item_infiniteBullet menu_item_infiniteReload menu_item_doubleXp menu_item_doubleCash " +
			"menu_item_power menu_item_fireRate menu_item_magazine", 5);
		m.buttons_ready = B(ready, "button_upgrade_abillity button_buyBullet", 5);
		for (int i = 3; i < 7; i++) m.popUp_play[i] = TG("text_play" + i, ready);
		m.popUp_play[7] = Host.Obj("popUp_play7", ready);
		// Nine hidden sub-panels of the ready popup.
		m.menus_ready = Enumerable.Range(0, 9).Select(i => P("menus_ready", ready)).ToArray();
		m.text_armorHealth = T("text_armorHealth", ready);
		m.text_armor_upgradePrice = T("text_armor_upgradePrice", ready);
		m.text_upgradePrice = T("text_upgradePrice", ready);
		m.text_bulletPrice = T("text_bulletPrice", ready);

		// Mission popup (location_missionN).
		mission.popUp_location = new GameObject[6];
		mission.popUp_location[0] = P("popUp_location_mission", gui);
		B(mission.popUp_location[0], "button_play_mission button_close_popUp_location_mission", 5);
		for (int i = 1; i < 6; i++)
			mission.popUp_location[i] = i == 4 ? R(Host.Obj("image_mission", mission.popUp_location[0])) : TG("text_mission" + i, mission.popUp_location[0]);

		// Messages and offers.
		m.popUp_buy_noMoney = new GameObject[6];
		m.popUp_buy_noMoney[0] = P("popUp_buy_noMoney", gui);
		B(m.popUp_buy_noMoney[0], "buy_noMoney button_goBank button_freeGold button_close_popUp_buy", 5);
		// Slots 3 and 4 stay null until Fill pads them, keeping the array at 6.
		foreach (int i in new[] { 1, 2, 5 }) m.popUp_buy_noMoney[i] = TG("text_noMoney" + i, m.popUp_buy_noMoney[0]);
		m.popUp_message = new[] { P("popUp_message", gui), null };
		B(m.popUp_message[0], "button_ok_message", 5);
		m.popUp_message[1] = TG("text_message", m.popUp_message[0]);
		m.popUp_inappSuccess = new[] { P("popUp_inappSuccess", gui), null };
		B(m.popUp_inappSuccess[0], "button_inappMessageOK", 5);
		m.popUp_inappSuccess[1] = TG("text_inappSuccess", m.popUp_inappSuccess[0]);
		m.popUp_newMap = new[] { P("popUp_newMap", gui), null, null };
		B(m.popUp_newMap[0], "button_newMapMessageOK", 5);
		m.popUp_newMap[1] = R(Host.Obj("image_newMap", m.popUp_newMap[0]));
		m.popUp_newMap[2] = TG("text_newMap", m.popUp_newMap[0]);
		m.popUp_reward = new[] { P("popUp_reward", gui), null, null, null };
		B(m.popUp_reward[0], "button_rewardMessageOK", 5);
		m.popUp_reward[1] = R(Host.Obj("image_reward", m.popUp_reward[0]));
		m.popUp_reward[2] = TG("text_rewardMap", m.popUp_reward[0]);
		m.popUp_reward[3] = TG("text_rewardGold", m.popUp_reward[0]);
		m.popUp_comingSoon = P("popUp_comingSoon", gui);
		B(m.popUp_comingSoon, "button_close_popUp_comingSoon", 5);
		m.popUp_gunBuy_mac10 = P("popUp_gunBuy_mac10", gui);
		B(m.popUp_gunBuy_mac10, "button_ok_message_mac10", 5);
		m.popUp_facebook = new[] { P("popUp_facebook", gui), P("popUp_facebook2", gui) };
		B(m.popUp_facebook[0], "button_facebook button_close_popUp_facebook", 5);
		B(m.popUp_facebook[1], "button_facebook2 button_close_popUp_facebook", 5);
		m.popUp_rate = P("popUp_rate", gui);
		B(m.popUp_rate, "button_rate_popup button_close_popUp_rate__", 5);
		m.popUp_rateIt = P("popUp_rateIt", gui);
		B(m.popUp_rateIt, "button_rateIt button_close_popUp_rate", 5);
		m.pupUp_gift = P("pupUp_gift", gui);
		B(m.pupUp_gift, "button_ok_gift", 5);
		T("text_gold_gift", m.pupUp_gift);
		m.popUp_games = new[] { P("popUp_games", gui) };
		B(m.popUp_games[0], "game_1 game_2 game_3 button_close_popUp_games", 5);
		m.popUp_noAds = P("popUp_noAds", gui);
		B(m.popUp_noAds, "button_buyNoAds button_close_popUp_noAds", 5);
		m.popUp_tapjoy = P("popUp_tapjoy", gui);
		B(m.popUp_tapjoy, "button_tapjoyOK button_tapjoyGo", 5);
		m.popUp_tip = P("popUp_tip", gui);
		B(m.popUp_tip, "button_tipOk", 5);

		// Limited packs: popUp_limitedPack[0] panel, [1..8] the packs on the sliding strip [10], [15] the map marker.
		m.popUp_limitedPack = new GameObject[16];
		m.popUp_limitedPack[0] = P("popUp_limitedPack", gui);
		B(m.popUp_limitedPack[0], "button_close_popUp_limitedPack limitedPack_arrow_left limitedPack_arrow_right button_salesRank", 5);
		T("text_remove_ads__", m.popUp_limitedPack[0]);
		m.popUp_limitedPack[10] = Host.Obj("limitedPack_strip", m.popUp_limitedPack[0]);
		for (int i = 1; i <= 8; i++)
		{
			// Packs bypass the grid and sit in one row at y -4.75 on the strip, from x -1 (pack_1)
			// to -1 + 1.5 * 7 = 9.5 (pack_8).
			m.popUp_limitedPack[i] = Host.Button("pack_" + i, m.popUp_limitedPack[10], -1 + 1.5f * (i - 1), -4.75f, 5);
			m.popUp_limitedPack[i].transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
		}
		// The map's location_sale button doubles as the limited-pack marker.
		m.popUp_limitedPack[15] = places[5];
		m.popUp_limitedPackRank = P("popUp_limitedPackRank", gui);
		B(m.popUp_limitedPackRank, "button_close_popUp_limitedPackRank", 5);

		// Sale popup (dcControl): "popUp_sale" with its two texts, and the countdown.
		dc.popUpSaleStart = new[] { P("popUp_sale", gui), null, null };
		B(dc.popUpSaleStart[0], "button_goSale button_close_popUp_sale", 5);
		dc.popUpSaleStart[1] = TG("text_salePer1", dc.popUpSaleStart[0]);
		dc.popUpSaleStart[2] = TG("text_salePer2", dc.popUpSaleStart[0]);
		dc.popUpTime = T("text_saleTime_popUp", dc.popUpSaleStart[0]);
		dc.timeTextOBJ = Host.Obj("saleTime", mapMenu);
		dc.timeText = new[] { T("text_saleTime0", dc.timeTextOBJ), T("text_saleTime", dc.timeTextOBJ), T("text_salePer", dc.timeTextOBJ) };

		// Card game ("cardGame", cardGamblingControl) and its popups.
		m.gameblingOBJ = P("cardGame", gui);
		var cards = Host.Add<cardGamblingControl>(m.gameblingOBJ);
		// Four face-down cards. Their transforms below are the pivots the drawn cards are placed
		// at.
		cards.backCard = B(m.gameblingOBJ, "card1 card2 card3 card4", 5);
		var cardButtons = B(m.gameblingOBJ, "button_gambling_close button_gambling_replay button_gambling_bank button_gambling_prizes", 5);
		m.gamblingClose = cards.button_close = cardButtons[0];
		cards.buttons = new[] { cardButtons[1] };
		cards.cardPivot = cards.backCard.Select(c => c.transform).ToArray();
		cards.text_gold = T("text_gold_card", m.gameblingOBJ);
		// 27 card prefabs, the k-th typed (types_b)k and tagged "card".
		cards.cards = Enumerable.Range(0, 27).Select(k =>
		{
			var card = Engine.Prefab(Host.Obj("card_" + (types_b)k));
			card.tag = "card";
			card.AddComponent<cardLogic>().typeItem_ = (types_b)k;
			return card;
		}).ToArray();
		m.popUp_gambling_noGold = P("popUp_gambling_noGold", gui);
		B(m.popUp_gambling_noGold, "button_close_popUp_gambling_noGold", 5);
		m.popUp_prizes = P("popUp_prizes", gui);
		B(m.popUp_prizes, "button_prizes_close", 5);
		// Leaves the card fields set above and adds blanks for the rest, with cardSelection at 4,
		// buttons kept at 1 (the replay button) and priceOBJ at 2.
		Host.Fill(cards, ("cardSelection", 4), ("buttons", 1), ("priceOBJ", 2));

		// First-run help bubbles: helps[n] holds button_help_start_(n+1); helps[32] holds button_tipOk_33.
		m.helps = new GameObject[33];
		for (int i = 0; i < 33; i++)
		{
			m.helps[i] = P("help_" + i, gui);
			// Bubbles 0 to 5 and 9 to 31 get button_help_start_1..6 and _10..32. Bubbles 6, 7 and
			// 8 get no button, and bubble 32 gets button_tipOk_33 below.
			if (i < 6 || (i > 8 && i < 32)) B(m.helps[i], "button_help_start_" + (i + 1), 3);
		}
		B(m.helps[32], "button_tipOk_33", 3);
		m.emptyCollider = P("emptyCollider", gui);
		m.emptyCollider.AddComponent<BoxCollider>();
		m.emptyCollider.transform.localPosition = new Vector3(0, 0, 1);
		// A hidden 20 by 20 collider that covers the whole 10-unit-high view whenever it is shown.
		m.emptyCollider.transform.localScale = new Vector3(20, 20, 0.1f);
		m.loadingOBJ = P("loadingOBJ", gui);
		m.text_loading = Enumerable.Range(0, 10).Select(i => P("text_loading", m.loadingOBJ)).ToArray();

		// Device-id check with its own debug-panel opener for listed device ids.
		var id = Host.Add<idCheck>(Host.Obj("idCheck"));
		id.ids = new[] { "debug-device-0001" };
		// A second opener and button_cheat, with the same names as the hud's pair; it takes one
		// more grid cell.
		id.button_allFunction = P("button_allFunction", hud);
		B(id.button_allFunction, "button_cheat", 5);
		// The device-id label is placed on the cheat panel.
		id.textId = T("text_deviceId", m.popUp_cheat);
		Host.Fill(id);

		// Inspector data.
		m.gunName = (string[])Scenes.GunName.Clone();
		m.gunBuyLevel = (int[])Scenes.GunBuyLevel.Clone();
		// Gun i costs 1000 + 500 i at level 1, with later levels at 3, 6 and 10 times that. For
		// gun 2 this gives 2000, 6000, 12000 and 20000.
		m.upgradePrice_1 = Enumerable.Range(0, 22).Select(i => 1000 + 500 * i).ToArray();
		m.upgradePrice_2 = m.upgradePrice_1.Select(p => p * 3).ToArray();
		m.upgradePrice_3 = m.upgradePrice_1.Select(p => p * 6).ToArray();
		m.upgradePrice_4 = m.upgradePrice_1.Select(p => p * 10).ToArray();
		m.mapName = (string[])Scenes.MapName.Clone();
		// Map i rewards 20 + 10 i, so 20 for the first map and 200 for the 19th.
		m.mapReward = Enumerable.Range(0, 19).Select(i => 20 + 10 * i).ToArray();
		m.mapColor = new[] { Color.white, Color.red, Color.green };
		mission.map_name = new[] { "MISSION: HIGHWAY", "MISSION: HARBOR", "MISSION: LABORATORY" };
		// Twelve missions: gold from 30 to 140 in steps of 10, and money from 5000 to 32500 in
		// steps of 2500.
		mission.missionReward_gold = Enumerable.Range(0, 12).Select(i => 30 + 10 * i).ToArray();
		mission.missionReward_money = Enumerable.Range(0, 12).Select(i => 5000 + 2500 * i).ToArray();
		// Missions 0 to 3 list boss "0", missions 4 to 7 list "01", and missions 8 to 11 list
		// "012".
		mission.bossSelect = Enumerable.Range(0, 12).Select(i => i < 4 ? "0" : i < 8 ? "01" : "012").ToArray();
		Host.Fill(mission, ("mapTexture", 3));
		Host.Fill(dc);
		Host.Fill(earn, ("text_earn", 1));
		// This must run before the Fill of m. Apply reads shopMenu, menus, popUp_play, itemPrice,
		// gunLevel, clearOBJ and map_location, and it sets etcItem_Text (19), gunLevel_play (4)
		// and map_new (19). With sizes equal to Fill's, those entries are kept as they are.
		MenuData.Apply(m);
		Host.Fill(m, ("buttons", 6), ("button_rank", 2), ("gunLevel_play", 4), ("icon_check_bullet", 2), ("text_3x", 7),
			("map_new", 19), ("popUp_itemHelp", 9), ("etcItem_Text", 19), ("bossImg", 10), ("icon_purchase", 2), ("mapTexture", 19));
		// This hides every NEW mark, all six buttons (including button_ammo, location_noAd and
		// text_salePer set above) and help popups 1 to 8.
		foreach (var go in m.map_new.Concat(m.buttons).Concat(m.popUp_itemHelp.Skip(1))) go.SetActive(false);

		Scenes.DataManager();
		// Runs last, because it adds the rank list to popUp_limitedPackRank and a component to
		// gunLevelParticle, both built above, and looks up earnManagerMain by name.
		ExtrasScene.Menu(m);
	}
}
