// Stand-in for the Unity scene list and the inspector data every scene shares: the scene builders are registered
// by name, and dataManager (dataControl) gets the balance data the scenes held, in plain working form.
using UnityEngine;

public static class Scenes
{
	public static void RegisterAll()
	{
		Engine.RegisterScene("startScene", StartScene.Build);
		Engine.RegisterScene("mainMenu", MenuScene.Build);
		Engine.RegisterScene(BattleScene.Name, BattleScene.Build);
		Engine.RegisterScene("endScene", EndScene.Build);
	}

	// 22 weapons: 0-1 bought with money, the rest with gold; 9 and 15 are the launchers.
	public static readonly string[] GunName = { "PISTOL", "REVOLVER", "UZI", "MP5", "SHOTGUN", "AK-47", "M4A1", "SCAR",
		"AUG", "GRENADE LAUNCHER", "P90", "HK416", "USAS-12", "FN F2000", "FAMAS", "ROCKET LAUNCHER", "MG42", "M60", "MINIGUN",
		"XM8", "GATLING", "LASER RIFLE" };
	public static readonly int[] GunPrice = { 1000, 5000, 30, 45, 60, 80, 100, 120, 140, 160, 180, 200, 230, 260, 290, 320,
		350, 390, 430, 480, 540, 600 };
	public static readonly int[] GunBuyLevel = { 0, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 };
	public static readonly string[] MapName = { "DOWNTOWN", "HIGHWAY", "GAS STATION", "HARBOR", "SUBURBS", "FACTORY",
		"HOSPITAL", "SCHOOL", "SUBWAY", "AIRPORT", "MALL", "FOREST", "FARM", "MILITARY BASE", "BRIDGE", "DESERT",
		"SNOWFIELD", "LABORATORY", "CITY HALL" };

	public static dataControl DataManager()
	{
		var d = Host.Add<dataControl>(Host.Obj("dataManager"));
		d.level_xp = new int[22];
		for (int i = 0; i < 22; i++) d.level_xp[i] = 300 + 250 * i;
		d.gunPower = new float[22]; d.gunFireRate = new float[22]; d.gunAcc = new float[22]; d.gunReload = new float[22];
		d.clipAmmo = new int[22]; d.ammoPrice = new int[22];
		for (int i = 0; i < 22; i++)
		{
			// Within the ranges the weapon shop's stat bars draw (power 0..18.5, fire delay 0.15..0.08 s, or 1..0 s for
			// the spread guns 6, 12, 19 and the launchers, accuracy 3.3..0.5, reload 2.5..1 s).
			d.gunPower[i] = i == 9 || i == 15 ? 18 : 5 + 0.6f * i;
			d.gunFireRate[i] = i == 6 || i == 9 || i == 12 || i == 15 || i == 19 ? 1 - 0.03f * i : 0.145f - 0.0028f * i;
			d.gunAcc[i] = 3 - 0.1f * i;
			d.gunReload[i] = 2 - 0.04f * i;
			d.clipAmmo[i] = i == 9 || i == 15 ? 4 : 12 + 4 * i;
			d.ammoPrice[i] = 500 + 100 * i;
		}
		d.gunPrice = (int[])GunPrice.Clone();
		d.wholeAmmo = new int[22];
		d.upgrade_weapon = new float[22];
		d.mapClear = new int[19];
		d.bossSelect = new string[19];
		d.packBuyCheck = new int[8];
		return d;
	}
}

// Stand-in for a splash screen: after the scene's first frame it loads the next scene.
public class Splash : MonoBehaviour
{
	public string next = "mainMenu";

	void Update()
	{
		if (next == null) return;
		Application.LoadLevel(next);
		next = null;
	}
}
