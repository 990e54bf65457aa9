// Stand-in for the battle scene data of the extra jobs (grenade, thrown objects, first-day tutorial, desktop play),
// added by BattleScene.Build: the thrower enemy and its axe, the tutorial's prompts and practice enemies and the
// scene's pcOnly setting, in plain working form.
using UnityEngine;
using SpriteFactory;

public static class BattleExtras
{
	// thrower: a plain enemy prefab (BattleScene.Enemy) that becomes the axe thrower, among the enemies from day 2.
	public static void Build(shootControl sc, spawn_enemy se, GameObject thrower)
	{
		// Desktop play is on where the device is a Desktop.
		sc.pcOnly = true;
		// The launcher's shell starts big and shrinks (15 a second) until it bursts at 0.3 s; each gift card shows its prize.
		sc.grenade_launcher.transform.localScale = new Vector3(5, 5, 1);
		foreach (var card in sc.giftOBJ.GetComponent<giftSelctLogic>().cards)
			card.AddComponent<TextMesh>().text = card.GetComponent<giftLogic>().typeItem_.ToString();

		// While far away it now and then plays "throw": the axe leaves its head on "event_throw", then it walks on.
		var ev = thrower.GetComponent<enemyControl>().spriteOBJ.GetComponent<eventControl>();
		ev.characters = choose_.girl1;
		ev.sprite.DefineAnimation("throw", 0.8f, false, (0.4f, "event_throw"), (0.8f, "event_walkOn"));
		ev.sprite.DefineAnimation("walk2", 1, true);
		ev.throws[0] = Axe();
		ev.pivot_throws[0] = thrower.GetComponent<enemyControl>().headOBJ.transform;
		se.enemys = new[] { se.enemys[0], thrower, se.enemys[1] };
		se.enemyDays = new[] { se.enemyDays[0], 2, se.enemyDays[1] };

		// The first-day tutorial (tutorialGroup, shown by shootControl on day 0): its prompts, its practice enemies.
		var tc = Host.Add<tutorialControl2>(sc.tutorialGroup);
		string[] prompts = { "WELCOME TO THE FIRST DAY!", "HOLD SHOOT TO FIRE", "TAP RELOAD", "ZOMBIES COMING! DRAG TO AIM",
			"KILL THEM!", "YOU LOST HEALTH! USE A HEALTH KIT", "THROW A GRENADE", "OUT OF AMMO? BUY AMMO",
			"PAUSE FOR THE SETTINGS", "USE THE SHOP BETWEEN DAYS", "EACH DAY GETS HARDER", "GOOD LUCK!" };
		tc.tutos = new GameObject[prompts.Length];
		for (int i = 0; i < prompts.Length; i++)
		{
			var t = Host.Text("tuto" + i, sc.tutorialGroup, prompts[i]);
			t.transform.localPosition = new Vector3(0, 4, 0);
			tc.tutos[i] = t.gameObject;
		}
		tc.enemy = new[] { se.enemys[0], se.enemys[0] };
	}

	// A thrown axe: flies +z to the player (throwControl), can be shot down (tag "throw"), breaks on "broken".
	static GameObject Axe()
	{
		var a = Host.Obj("axe");
		a.tag = "throw";
		a.AddComponent<BoxCollider>();
		var s = Host.Add<Sprite>(a);
		s.DefineAnimation("fly", 0.4f, true);
		s.DefineAnimation("broken", 0.4f, false, (0.4f, "event_axe_broken"));
		s.playOnStart = "fly";
		Host.Add<throwControl>(a).forwardSpeed = 3;
		return Engine.Prefab(a);
	}
}
