// Stand-in for the Unity battle scene "gameScene" and its prefabs (enemies, bosses, items, explosions, guns in
// Resources), built in code: the objects the scripts find by name or tag, the components they fetch, and the
// inspector data the battle needs in plain working form. The world: enemies walk +z from the enemy line (z 0)
// to z 15, sinking to y -16 at the front; the orthographic Main Camera stands at z 25, y -6 (so it shows them all)
// looking back along -z, its HUD and popups are children at local z 1 (in front of everything), and the fire ray
// leaves from its middle (pivotFire).
using System.Linq;
using UnityEngine;
using SpriteFactory;

public static class BattleScene
{
	public const string Name = "gameScene";

	public static void Build()
	{
		Scenes.DataManager();
		var cam = Host.Obj("Main Camera", null, 0, -6, 25);
		cam.tag = "MainCamera";
		var camera = Host.Add<Camera>(cam);
		camera.orthographicSize = 10;
		Host.Add<AudioSource>(cam);
		var sc = Host.Add<shootControl>(cam);
		Host.Add<cameraControl>(cam);
		Host.Add<AdsStandIn>(cam);
		Host.Add<BillingStandIn>(cam);
		Host.Add<PlatformStandIn>(cam);

		var enemyLine = Host.Obj("pivot_enemyLine");
		var se = Host.Add<spawn_enemy>(enemyLine);
		var sound = Host.Obj("sound_group");
		Host.Add<AudioSource>(sound);
		Host.Fill(Host.Add<soundManager>(sound));
		var bg = Host.Obj("bgSound");
		Host.Add<AudioSource>(bg);
		Host.Fill(Host.Add<musicControl>(bg), ("music", 4));
		sc.bgSound = new[] { bg.GetComponent<AudioSource>() };
		var cry = Host.Obj("cryManager");
		Host.Add<AudioSource>(cry);
		Host.Fill(Host.Add<cryControl2>(cry), ("crySounds", 7));
		foreach (var n in new[] { "main_voice_headShot", "weapon_sword", "audio_cash" }) Host.Add<AudioSource>(Host.Obj(n));

		// The map: its backdrop (tag "obj", so shots that miss the enemies still land), map props and weather.
		var level = Host.Obj("level");
		var backdrop = Host.Obj("bgPan_", level, 0, 0, -5);
		backdrop.transform.localScale = new Vector3(80, 60, 1);
		backdrop.tag = "obj";
		backdrop.AddComponent<BoxCollider>();
		backdrop.AddComponent<Renderer>();
		var lc = Host.Add<levelControl>(level);
		lc.bgPan_ = backdrop;
		Host.Fill(lc, ("bgPan", 19), ("bgPan_mission", 3));
		foreach (var p in lc.bgPan) p.SetActive(false);
		foreach (var p in lc.bgPan_mission) p.SetActive(false);
		var wc = Host.Add<weatherControl>(level);
		Host.Fill(wc, ("fireGroup", 19), ("fireGroup_mission", 3));
		wc.fireOn = new bool[19];
		wc.rainOn = new bool[19];
		for (int i = 0; i < 19; i++) { wc.fireOn[i] = i % 4 == 3; wc.rainOn[i] = i % 3 == 2; }
		wc.fireOn_mission = new[] { false, true, false };
		wc.rainOn_mission = new[] { true, true, false };
		foreach (var p in wc.fireGroup) p.SetActive(false);
		foreach (var p in wc.fireGroup_mission) p.SetActive(false);
		wc.rainOBJ.SetActive(false);
		// The weather effects sit in the group the pause menu's weather switch (weatherObj) shows and hides.
		sc.weatherObj = Host.Obj("weather", level);
		foreach (var p in wc.fireGroup.Concat(wc.fireGroup_mission).Append(wc.rainOBJ)) p.transform.parent = sc.weatherObj.transform;
		var items = Host.Add<itemControl>(Host.Obj("item_manager"));
		items.items[0] = Item("gasTank", "item_gasTank", 2);

		// HUD: buttons and labels at fixed screen places (x -15..15, y -10..10).
		var hud = Host.Obj("hud", cam, 0, 0, 1);
		foreach (var b in new[] { ("button_shoot", 12f, -6f), ("button_reload", 12f, -1.5f), ("button_buyAmmo", 7.5f, -8f),
			("button_grenade", -12f, -6f), ("button_firstAidKit", -12f, -1.5f), ("button_pause", 13f, 8.5f) })
			Btn(b.Item1, hud, b.Item2, b.Item3);
		sc.text_ammoClip = Txt("text_ammoClip", hud, 10, -9);
		sc.text_ammoTotal = Txt("text_ammoTotal", hud, 13, -9);
		sc.text_gameTime = Txt("text_gameTime", hud, 0, 9);
		sc.text_healthKit = Txt("text_healthKit", hud, -12, -3.5f);
		sc.text_grenade = Txt("text_grenade", hud, -12, -8);
		sc.text_killsCount = Txt("text_killsCount", hud, 0, 7, "KILLS");
		sc.text_launcher = Txt("text_launcher", Btn("button_launchGrenade", hud, 7.5f, -4.5f), 0, 0, "5");
		sc.buttonEffectObj = new GameObject[6];
		for (int i = 0; i < 5; i++) sc.buttonEffectObj[i] = Host.Obj("buttonEffect" + i, hud);
		sc.buttonEffectObj[5] = GameObject.Find("button_launchGrenade");
		var alert = Txt("text_alert", hud, 0, 5, "RUSH!");
		alert.gameObject.AddComponent<delayOff>().delaySec = 3;
		alert.gameObject.SetActive(false);
		se.text_alert = alert;
		sc.crossHairs = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			var ch = Host.Obj("crossHair" + (i + 1), hud);
			Host.Add<Sprite>(ch).DefineAnimation("crossHair1", 0.2f, false);
			Host.Add<crossHairControl>(ch);
			sc.crossHairs[i] = ch;
		}
		var reload = Host.Obj("icon_reload", hud, 12, 1);
		Host.Add<Sprite>(reload).DefineAnimation("reload", 1, true);
		Host.Add<spritePlay>(reload);
		reload.SetActive(false);
		sc.icon_reload = reload;
		sc.icon_gunPan = Host.Obj("icon_gunPan", hud, 10, -7);
		sc.icon_gunPan.AddComponent<Renderer>();
		var bar = Host.Obj("healthBar_trans", hud, -10, 9);
		var mhb = Host.Add<mainHealthBarControl>(bar);
		mhb.healthBar = Host.Obj("healthBar", bar).transform;
		mhb.armorBar = Host.Obj("armorBar", bar, 0, -0.5f).transform;
		mhb.bloodScreen = Host.Obj("bloodScreen", hud, 0, 0, 0.1f);
		mhb.bloodScreen.AddComponent<Renderer>();
		Host.Fill(mhb);

		// The fire ray: rayCastGunTip (turned by fireBlindly) holds pivotFire, in front of the HUD; the gun sits below.
		var tip = Host.Obj("rayCastGunTip", cam);
		sc.rayCastGunTip = tip.transform;
		sc.pivotFire = Host.Obj("pivotFire", tip, 0, 0, 2).transform;
		sc.gunGroupPivot = Host.Obj("gunGroupPivot", cam, 0, -7, 3).transform;
		sc.pivot_ammoText = Host.Obj("pivot_ammoText", hud, 8, -6).transform;
		sc.textMessase = Message("textMessase");

		// Round end: the clear popup with its rewards, the free gift and the earn offers.
		var clear = sc.popUp_clear = Panel("popUp_clear", cam);
		sc.successText = Txt("successText", clear, 0, 7, "STAGE CLEAR");
		sc.text_kills = Txt("text_kills", clear, -4, 4);
		sc.text_headShots = Txt("text_headShots", clear, -4, 2.5f);
		sc.text_lv = Txt("text_lv", clear, -4, 1);
		sc.text_bonus = Txt("text_bonus", clear, -4, -0.5f);
		sc.text_reward = Txt("text_reward", clear, -4, -2);
		sc.rankOBJ = Txt("rankOBJ", clear, 6, 2);
		sc.button_tapToContinue = Btn("tapToContinue", clear, 0, -7);
		Btn("text_freeGift", clear, -9, -7);
		Btn("text_freeGift2", clear, -9, -4);
		Btn("button_rank", clear, 9, -4);
		var earn = Host.Obj("earnManager", clear);
		Host.Add<AudioSource>(earn);
		var ec = Host.Add<earnControl>(earn);
		ec.buttons = new GameObject[6];
		// The video button sits in the group earnGold hides (buttons[4]; the retry screen's is buttons[3]), so it pays once.
		ec.buttons[4] = Host.Obj("earnVideo", clear);
		ec.buttons[0] = Btn("button_earnGoldVideo", ec.buttons[4], 9, -1);
		ec.buttons[5] = Btn("icon_facebook", clear, 9, -7);
		Host.Fill(ec, ("buttons", 6), ("text_earn", 1));
		var gift = Host.Obj("giftOBJ", cam, 0, 0, 0.5f);
		var gsl = Host.Add<giftSelctLogic>(gift);
		gsl.cards = new GameObject[18];
		for (int i = 0; i < 18; i++)
		{
			var card = Host.Obj("gift_" + (types_c)i);
			var gl = Host.Add<giftLogic>(card);
			gl.typeItem_ = (types_c)i;
			gl.rewardOn = true;
			gsl.cards[i] = Engine.Prefab(card);
		}
		gsl.cardPivot = sc.giftPivot = Host.Obj("giftPivot", cam, 0, 0, 5).transform;
		gift.SetActive(false);
		sc.giftOBJ = gift;

		// Death: the retry menu (pay 5 gold, buy gold, watch a video) with its countdown.
		var retry = Panel("menu_retry", cam);
		Host.Add<AudioSource>(retry);
		Host.Add<retryControl>(retry).text_sec = Txt("text_sec", retry, 0, 5);
		Btn("button_yes_retry", retry, -4, -1);
		Btn("button_no_retry", retry, 4, -1);
		sc.menu_retry = new[] { retry, Txt("text_goldCount", retry, 0, 2).gameObject };
		var purchase = Host.Obj("popUpPurchase", retry);
		sc.popUpPurchase = purchase;
		Btn("button_shopList", purchase, 0, -7);
		var shop = Host.Obj("shop_list", retry, 0, -7.6f, -0.1f);
		shop.AddComponent<transPosition>().moveDirections = false;
		shop.GetComponent<transPosition>().movePosition = 0;
		for (int i = 0; i < 4; i++) Btn(new[] { "text_buyGold_155", "text_buyGold_375", "text_buyGold_1500", "text_buyGold_3125" }[i], shop, -9 + 6 * i, 7.6f);
		Btn("button_shopList_back", shop, 9, 2);
		shop.SetActive(false);
		sc.PopUpShopList = shop;
		var gm = Host.Obj("purchase_goldManager", purchase);
		Host.Add<AudioSource>(gm);
		gm.AddComponent<transPosition>();
		var ecp = Host.Add<earnControl_purchase>(gm);
		ecp.popUpShopList = shop;
		ecp.buttons = new GameObject[4];
		ecp.buttons[3] = Host.Obj("earnVideo_purchase", purchase);
		ecp.buttons[0] = Btn("button_earnGold_purchase", ecp.buttons[3], -9, -7);
		Host.Fill(ecp, ("buttons", 4));

		// Pause menu and its settings; quit, no-ads, rate and tutorial popups.
		var pause = Panel("popUp_pause", cam);
		sc.popUp_pause = pause;
		foreach (var b in new[] { ("button_resume", 0f, -6f), ("button_quit", 7f, -6f), ("button_contactUs", -7f, -6f),
			("button_sound", -7f, 3f), ("button_music", -2.5f, 3f), ("button_vibrate", 2.5f, 3f), ("button_fx", 7f, 3f) })
			Btn(b.Item1, pause, b.Item2, b.Item3);
		sc.puase_menus = new GameObject[6];
		for (int i = 0; i < 6; i++) sc.puase_menus[i] = Host.Obj("puase_menus" + i, pause);
		sc.puase_menus[0].SetActive(false);
		sc.puase_menus[1].SetActive(false);
		sc.puase_menus[3].AddComponent<TextMesh>();
		var menuPause = Host.Obj("menu_pause", pause, 0, -1.5f);
		var slider = Host.Obj("slider", menuPause);
		var s3 = Host.Add<slider3d>(slider);
		s3.cam = camera;
		s3.sliderOn = true;
		s3.sliderStart = Host.Obj("sliderStart", slider, -5, 0).transform;
		s3.sliderEnd = Host.Obj("sliderEnd", slider, 5, 0).transform;
		s3.sliderButton = Btn("sliderButton", slider, 0, 0).transform;
		Host.Add<sliderControl>(menuPause).sliders[0] = slider;
		var quit = Panel("popUpQuit", cam, 0.6f, "QUIT THIS ROUND?");
		Btn("button_quit_yes", quit, -3, -2);
		Btn("button_quit_no", quit, 3, -2);
		sc.popUpQuit = quit;
		var noAds = Panel("popUp_noBanner", cam, 0.8f, "REMOVE ADS?");
		Btn("button_buyNoAds", noAds, -3, -3);
		Btn("button_close_popUp_noAds", noAds, 3, -3);
		sc.popUp_noBanner = noAds;
		var noBanner = Btn("no_banner", hud, -13, 8.5f);
		noBanner.AddComponent<Renderer>();
		Host.Add<noBannerControl>(noBanner);
		var rate = Panel("popUp_rateIt", cam, 0.8f, "RATE THIS GAME?");
		Btn("button_rateIt", rate, -3, -3);
		Btn("button_close_popUp_rate", rate, 3, -3);
		sc.popUp_rateIt = rate;
		var rush = Panel("tutorialGroup2", cam, 0.8f, "RUSH WAVE! SHOOT THEM ALL");
		Btn("button_ok_tutorial2_rush", rush, 0, -5);
		sc.tutorialGroup2 = rush;
		sc.tutorialGroup = Panel("tutorialGroup", cam);
		sc.tutorialOBJ[0] = Panel("tutorialOBJ", cam);
		Btn("tutorial_tap", sc.tutorialOBJ[0], 0, 0);
		se.popUp_tutorial_boss = Panel("popUp_tutorial_boss", cam, 0.8f, "BOSS! KILL IT TO CLEAR THE DAY");
		Btn("button_ok_tutorial_boss", se.popUp_tutorial_boss, 0, -5);
		se.pupUp_tutorial_enemy = Panel("pupUp_tutorial_enemy", cam, 0.7f, "NEW ZOMBIE!");
		Btn("button_ok_tutorial_enemy", se.pupUp_tutorial_enemy, 0, -5);

		// Effects and the explosions the gun, grenade and retry make.
		sc.fireLight = Host.Obj("fireLight", cam);
		sc.tanpiParticle = Host.Add<ParticleSystem>(Host.Obj("tanpiParticle", cam));
		sc.bloodParticle = Effect("bloodParticle");
		sc.debrisParticle = Effect("debrisParticle");
		sc.bombEx = Bomb("bombEx", false);
		sc.bomb_launcher = Bomb("bomb_launcher", false);
		var shell = Host.Obj("grenade_launcher");
		Host.Add<Sprite>(shell).DefineAnimation("shell", 0.3f, false, (0.3f, "launchBomb"));
		shell.GetComponent<Sprite>().playOnStart = "shell";
		Host.Add<grenade_launcherControl>(shell);
		sc.grenade_launcher = Engine.Prefab(shell);
		var grenade = Host.Obj("grenade");
		Host.Add<Sprite>(grenade).DefineAnimation("throw", 0.8f, false, (0.8f, "grenadeBomb"));
		grenade.GetComponent<Sprite>().playOnStart = "throw";
		Host.Add<grenadeControl>(grenade).bombOBJ = Bomb("grenadeBomb", false);
		sc.grenade = Engine.Prefab(grenade);

		// Guns: 22 weapons, each with a Resources prefab per upgrade level 0-4 named gunN_L.
		sc.gunName = new string[22];
		sc.gunReaction = new float[22];
		for (int i = 0; i < 22; i++)
		{
			sc.gunName[i] = "gun" + i;
			sc.gunReaction[i] = 0.1f + 0.01f * i;
			for (int l = 0; l < 5; l++)
			{
				var gun = Host.Obj("gun" + i + "_" + l);
				gun.tag = "gunGroup";
				gun.AddComponent<Animator>();
				Host.Obj("muzzleFlashT", Host.Obj("pan_gun1", gun));
				Engine.RegisterResource(gun.name, gun);
			}
		}
		Host.Fill(sc, ("icon_specialBullet", 2), ("splatterMat", 5), ("tanpiTexture", 2), ("tensionOBJ", 2), ("icon_kills", 2),
			("gunSounds", 22), ("icon_guns", 22));
		foreach (var t in sc.tensionOBJ) t.SetActive(false);
		sc.boxCollider.enabled = sc.capsuleCollider.enabled = false;

		// The spawner's enemies by day, specials and bosses.
		se.enemys = new[] { Enemy("zombie", 0), Enemy("runner", 1) };
		se.enemyDays = new[] { 0, 5 };
		se.enemys_special = new[] { Enemy("bomber", 2) };
		se.specialDays = new[] { 3 };
		se.bosses = new GameObject[7];
		for (int i = 0; i < 7; i++) se.bosses[i] = Enemy("boss" + i, 3 + i);
		BattleExtras.Build(sc, se, Enemy("thrower", 0));
		// Turned last: its children keep their local places.
		cam.transform.localRotation = Quaternion.Euler(0, 180, 0);
		ExtrasScene.Battle(sc);
	}

	static GameObject Btn(string name, GameObject parent, float x, float y)
	{
		var b = Host.Button(name, parent, x, y, 0);
		b.transform.localScale = new Vector3(2.5f, 2.5f, 0.2f);
		return b;
	}

	static TextMesh Txt(string name, GameObject parent, float x, float y, string text = "")
	{
		var t = Host.Text(name, parent, text);
		t.transform.localPosition = new Vector3(x, y, 0);
		t.transform.localScale = Vector3.one;
		return t;
	}

	// A popup in front of the HUD, hidden at start; title: its printed heading, so `screen` shows it is open.
	static GameObject Panel(string name, GameObject cam, float z = 0.8f, string title = null)
	{
		var p = Host.Obj(name, cam, 0, 0, z);
		if (title != null) Txt("title", p, 0, 4, title);
		p.SetActive(false);
		return p;
	}

	static GameObject Message(string name)
	{
		var m = Host.Text(name, null).gameObject;
		m.AddComponent<destroyOBJ>().destroySec = 1.5f;
		return Engine.Prefab(m);
	}

	static GameObject Effect(string name)
	{
		var e = Host.Obj(name);
		e.AddComponent<destroyOBJ>().destroySec = 0.5f;
		return Engine.Prefab(e);
	}

	// An explosion: shakes the camera, hurts the player on "bombMe" when meDamaged, and is gone on "del".
	static GameObject Bomb(string name, bool meDamaged)
	{
		var b = Host.Obj(name);
		var s = Host.Add<Sprite>(b);
		s.DefineAnimation("bomb", 0.6f, false, (0.2f, "bombMe"), (0.6f, "del"));
		s.playOnStart = "bomb";
		Host.Add<bombControl>(b).me_damaged = meDamaged;
		return Engine.Prefab(b);
	}

	static GameObject Item(string name, string tag, float size)
	{
		var it = Host.Obj(name);
		it.tag = tag;
		it.AddComponent<BoxCollider>().size = new Vector3(size, size, 1);
		if (tag == "item_gasTank") it.AddComponent<gasTankControl>().bomb = Bomb("gasTankBomb", false);
		else it.AddComponent<destroyOBJ>().destroySec = 10;
		return Engine.Prefab(it);
	}

	// An enemy: root (tag, enemyControl, body capsule) with its sprite (animations, eventControl), head and bar.
	// kind 0 zombie (backs off after each attack and comes again), 1 runner (faster, keeps attacking), 2 bomber, 3+ boss (3 + bossSelect digit).
	static GameObject Enemy(string name, int kind)
	{
		bool boss = kind >= 3;
		var e = Host.Obj(name);
		e.tag = boss ? "enemy_boss" : "enemy1";
		var body = e.AddComponent<CapsuleCollider>();
		body.center = new Vector3(0, 1.3f, 0);
		body.height = 2.8f;
		body.radius = 0.6f;
		var ec = Host.Add<enemyControl>(e);
		ec.health = 7;
		var spr = Host.Obj("sprite", e);
		spr.AddComponent<Renderer>();
		var sprite = Host.Add<Sprite>(spr);
		sprite.DefineAnimation("walk", 1, true);
		sprite.DefineAnimation("walk_back", 1, true);
		sprite.DefineAnimation("attack", 1.5f, true, kind == 1 ? new[] { (0.7f, "event_attack") }
			: new[] { (0.7f, "event_attack"), (1.4f, "event_back") });
		sprite.DefineAnimation("dead", 1.2f, false, (0, "event_dead_sound"), (1.2f, "event_dead"));
		var ev = Host.Add<eventControl>(spr);
		ev.sprite = sprite;
		ev.capsuleColl = body;
		Host.Fill(ev);
		ec.spriteOBJ = spr;
		var head = Host.Obj("head", e, 0, 2.9f, 0);
		head.tag = "head";
		head.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
		ec.headOBJ = head;
		var hb = Host.Obj("healthBar", e, 0, 3.6f, 0);
		var hbc = Host.Add<healthBarControl>(hb);
		Host.Fill(hbc);
		ec.healthOBJ = hb;
		var cry = Host.Obj("cry", e);
		Host.Add<AudioSource>(cry);
		ec.cryControlS = Host.Add<cryControl>(cry);
		Host.Fill(ec.cryControlS);
		ec.item_shield = Item("item_shield", "item_shield", 1);
		ec.item_money = Item("item_money", "item_money", 1);
		ec.item_gold = Item("item_gold", "item_gold", 1);
		ec.item_healthKit = Item("item_healthKit", "item_healthKit", 1);
		ec.item_grenade = Item("item_grenade", "item_grenade", 1);
		ec.item_powerUp = Item("item_powerUp", "item_powerUp", 1);
		ec.item_gambling = Item("item_card", "item_card", 1);
		ec.textMessase = Message("textMessase");
		ec.textMessase2 = Message("textMessase2");
		ec.forwardSpeed = kind == 1 ? 2.5f : 1.5f;
		if (kind == 2)
		{
			ec.isBomberman = true;
			ec.zigOnly = true;
			ec.forwardSpeed = 2;
			ec.bomb_bomberMan = Bomb("bomb_bomberMan", true);
			ec.dead_bomberMan = Bomb("dead_bomberMan", false);
		}
		if (boss)
		{
			ec.isBoss = true;
			ec.chScale = 1.4f;
			ec.health = 70 + 35 * (kind - 3);
			ec.power = 20;
			ec.bossGoldReward = 3;
			ec.forwardSpeed = 1;
		}
		return Engine.Prefab(e);
	}
}
