using System.IO;
using UnityEngine;
using Xunit;
using static TestGame;

public class BattleScratch
{
	[Fact]
	public void Scratch()
	{
		var log = Start(NewPrefs());
		var cmds = File.ReadAllLines("/tmp/art-battle/scratch/cmds.txt");
		var outp = new StringWriter();
		Engine.Log = outp;
		foreach (var c in cmds)
		{
			if (c.StartsWith("!load")) { dontDestroyControl.currentMap = 1; Application.LoadLevel(BattleScene.Name); Engine.Step(); Engine.Step(); continue; }
			if (c.StartsWith("!ray")) { var pf = GameObject.Find("pivotFire").transform; RaycastHit h; bool ok = Physics.Raycast(pf.position, pf.TransformDirection(Vector3.forward), out h, 100); outp.WriteLine($"RAY from {pf.position} dir {pf.TransformDirection(Vector3.forward)} hit={ok} {(ok ? h.collider.name + " tag " + h.collider.gameObject.tag + " at " + h.point : "")}"); continue; }
			if (c.StartsWith("!god")) { GameObject.Find("healthBar_trans").GetComponent<mainHealthBarControl>().damageOn = false; continue; }
			if (c.StartsWith("!killall")) { foreach (var g in GameObject.FindGameObjectsWithTag("enemy1")) g.GetComponent<enemyControl>().healthMinus(100000); continue; }
			if (c.StartsWith("!own")) { Data.save_upgrade_weapon(0, 1); continue; }
			if (c.StartsWith("!days ")) { Data.save_days(int.Parse(c.Substring(6))); continue; }
			if (c.StartsWith("!state")) { var s = GameObject.Find("Main Camera").GetComponent<shootControl>(); var m = GameObject.Find("healthBar_trans").GetComponent<mainHealthBarControl>(); var se = GameObject.Find("pivot_enemyLine").GetComponent<spawn_enemy>();
				outp.WriteLine($"STATE t={Time.time:0.0} scene={Engine.SceneName} gameSec={s.gameSec:0.0} kills={s.kills} clip={s.ammo_clip} total={s.ammo_total} health={m.healthValue} enemies={GameObject.FindGameObjectsWithTag("enemy1").Length} rushOn={se.rushOn} rushCount={se.rushCount} rushCheck={se.rushCheck} enemyOn={se.enemyOn} playOn={se.playOn} over={s.gameOverCheck} errors={Engine.Errors}"); continue; }
			if (c.StartsWith("!enemies")) { foreach (var g in GameObject.FindGameObjectsWithTag("enemy1")) outp.WriteLine($"  {g.name} pos={g.transform.position.x:0.0},{g.transform.position.y:0.0},{g.transform.position.z:0.0} hp={g.GetComponent<enemyControl>().health:0} screen={Engine.ScreenPointOf(g)}"); continue; }
			outp.WriteLine("> " + c);
			Commands.Run(c, outp);
		}
		File.WriteAllText("/tmp/art-battle/scratch/out.txt", log.ToString() + "\n=====\n" + outp.ToString());
	}
}
