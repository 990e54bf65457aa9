using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class BattleExtrasScratch
{
	[Fact]
	public void Scratch()
	{
		if (!File.Exists("/tmp/art-battle2/scratch/cmds.txt")) return;
		var log = Start(NewPrefs(), int.Parse(System.Environment.GetEnvironmentVariable("SEED") ?? "1"));
		if (System.Environment.GetEnvironmentVariable("WRAP") == "1")
			Engine.RegisterScene(BattleScene.Name, () => { BattleScene.Build(); var th = (GameObject)typeof(BattleScene).GetMethod("Enemy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { "thrower", 0 });
				BattleExtras.Build(GameObject.Find("Main Camera").GetComponent<shootControl>(), GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>(), th); });
		var outp = new StringWriter();
		Engine.Log = outp;
		foreach (var c in File.ReadAllLines("/tmp/art-battle2/scratch/cmds.txt"))
		{
			var w = c.Split(' ');
			if (c.StartsWith("!load")) { dontDestroyControl.currentMap = 1; Application.LoadLevel(BattleScene.Name); Engine.Step(); Engine.Step(); continue; }
			if (c.StartsWith("!clear")) { Data.save_mapClear(int.Parse(w[1]), int.Parse(w[2])); continue; }
			if (c.StartsWith("!boss")) { var b = GameObject.FindGameObjectsWithTag("enemy_boss"); foreach (var g in b) { var e = g.GetComponent<enemyControl>(); outp.WriteLine($"  BOSS {g.name} hp={e.health} z={g.transform.position.z:0.0} dead={e.deadCheck}"); if (w.Length > 1 && !e.deadCheck) { e.healthMinus(float.Parse(w[1])); break; } } continue; }
			if (c.StartsWith("!pref")) { PlayerPrefs.SetInt(w[1], int.Parse(w[2])); continue; }
			if (c.StartsWith("!show")) { outp.WriteLine($"  mission={PlayerPrefs.GetInt("fjjr__94i9jj_9_99ir133")} bossSel0={Data.bossSelect[0]} clear0={Data.mapClear[0]} days={Data.days} gold={Data.gold} sense={Data.touchSense} missionOn={dontDestroyControl.missionOn} bossOn={dontDestroyControl.bossOn}"); continue; }
			if (c.StartsWith("!menu")) { Application.LoadLevel("mainMenu"); Engine.Run(1); continue; }
			if (c.StartsWith("!desktop")) { Engine.DeviceType = DeviceType.Desktop; continue; }
			if (c.StartsWith("!god")) { GameObject.Find("healthBar_trans").GetComponent<mainHealthBarControl>().damageOn = false; continue; }
			if (c.StartsWith("!gun")) { Data.save_upgrade_weapon(int.Parse(w[1]), int.Parse(w[2]) + 1); Data.save_equip(int.Parse(w[1])); continue; }
			if (c.StartsWith("!objs")) { foreach (var g in Engine.SceneObjects().Where(o => o.name.Contains(w[1]))) outp.WriteLine($"  OBJ {g.name} {g.activeInHierarchy} {g.transform.position} {g.transform.localScale}"); continue; }
			if (c.StartsWith("!own")) { Data.save_upgrade_weapon(0, 1); continue; }
			if (c.StartsWith("!gold")) { Data.save_gold(int.Parse(w[1])); continue; }
			if (c.StartsWith("!days")) { Data.save_days(int.Parse(w[1])); continue; }
			if (c.StartsWith("!start")) { Data.startCheckSave_(int.Parse(w[1])); continue; }
			if (c.StartsWith("!state")) { var s = GameObject.Find("Main Camera").GetComponent<shootControl>(); var m = GameObject.Find("healthBar_trans").GetComponent<mainHealthBarControl>(); var se = GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>();
				outp.WriteLine($"STATE t={Time.time:0.0} ts={Time.timeScale} scene={Engine.SceneName} gameSec={s.gameSec:0.0} kills={s.kills} clip={s.ammo_clip} total={s.ammo_total} health={m.healthValue} armor={m.armorValue} gren={Data.grenade} kits={Data.healthKit} gold={Data.gold} money={Data.money} enemies={GameObject.FindGameObjectsWithTag("enemy1").Length} bosses={GameObject.FindGameObjectsWithTag("enemy_boss").Length} throws={GameObject.FindGameObjectsWithTag("throw").Length} over={s.gameOverCheck} errors={Engine.Errors}"); continue; }
			if (c.StartsWith("!enemies")) { foreach (var g in GameObject.FindGameObjectsWithTag("enemy1").Concat(GameObject.FindGameObjectsWithTag("enemy_boss")).Concat(GameObject.FindGameObjectsWithTag("throw"))) outp.WriteLine($"  {g.name} pos={g.transform.position.x:0.0},{g.transform.position.y:0.0},{g.transform.position.z:0.0} hp={g.GetComponent<throwControl>()?.health} scale={g.transform.localScale} screen={Engine.ScreenPointOf(g)}"); continue; }
			if (c.StartsWith("!spawn")) { var ec = GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>().enemys[0].GetComponent<enemyControl>(); var pf = (GameObject)typeof(enemyControl).GetField(w[1]).GetValue(ec);
				Object.Instantiate(pf, new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4])), Quaternion.identity); continue; }
			if (c.StartsWith("!ray")) { var pf = GameObject.Find("pivotFire").transform; RaycastHit h; bool ok = Physics.Raycast(pf.position, pf.TransformDirection(Vector3.forward), out h, 100); outp.WriteLine($"RAY from {pf.position} dir {pf.TransformDirection(Vector3.forward)} hit={ok} {(ok ? h.collider.name + " tag " + h.collider.gameObject.tag + " at " + h.point : "")}"); continue; }
			if (c.StartsWith("!axe")) { var ev = GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>().enemys_special[0].GetComponent<enemyControl>().spriteOBJ.GetComponent<eventControl>();
				Object.Instantiate(ev.throws[0], new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3])), Quaternion.identity); continue; }
			outp.WriteLine("> " + c);
			Commands.Run(c, outp);
		}
		File.WriteAllText("/tmp/art-battle2/scratch/out.txt", log.ToString() + "\n=====\n" + outp.ToString());
	}
}
