// Stand-in for the scene data of the card game, sale, earn, rank and effect objects (jobs D1-D5) that the Unity
// scenes held: the sales-rank list, the earn offers' sound, and the small effect components, each on the object
// its code works with or on a plain decoration placeholder (a row low on the menu screen, behind its buttons).
using UnityEngine;

public static class ExtrasScene
{
	// Called at the end of MenuScene.Build.
	public static void Menu(mainMenuControl m)
	{
		GameObject.Find("earnManagerMain").AddComponent<AudioSource>();
		// The limited packs' sales rank (button_salesRank): six packs, the first five with their share of sales.
		var p = m.popUp_limitedPackRank;
		var rank = p.AddComponent<rankControl>();
		rank.list = new GameObject[6];
		rank.list_percent = new TextMesh[5];
		for (int i = 0; i < 6; i++) rank.list[i] = Host.Text("rank_" + (i + 1), p, (i + 1) + ". PACK " + (i + 1)).gameObject;
		for (int i = 0; i < 5; i++) rank.list_percent[i] = Host.Text("rank_percent" + (i + 1), p);
		rank.percent = new[] { 38, 24, 16, 11, 7 };
		rank.message = Host.Text("rank_message", p, "NO NETWORK CONNECTION");
		rank.text_time = Host.Text("rank_time", p);
		m.gunLevelParticle.AddComponent<destroyOBJ>();

		var row = Host.Obj("decorations", null, 0, -4.5f, 40);
		GameObject D(string name, float x) => Host.Obj(name, row, x, 0);
		D("fx_move", -6).AddComponent<movePingPong>();
		D("fx_scale", -5.5f).AddComponent<scalePingPong>();
		Host.Fill(D("fx_trans", -5).AddComponent<transPingPong>());
		Host.Fill(D("fx_trans2", -4.5f).AddComponent<transPingPong2>());
		D("fx_rotation", -4).AddComponent<rotation1>().speeds = 90;
		D("fx_uv", -3.5f).AddComponent<Renderer>().gameObject.AddComponent<uvAnim3_Random>();
		var icons = D("fx_icons", -3);
		icons.AddComponent<Renderer>();
		Host.Fill(icons.AddComponent<iconOnOff>(), ("icons", 2));
		D("fx_renderQueue", -2.5f).AddComponent<Renderer>().gameObject.AddComponent<renderQueue>();
		D("fx_mirror", -2).AddComponent<scaleLogic>();
		D("yop_anim4", 0).transform.localPosition = new Vector3(-1.5f, 2, -5);
		D("fx_lookAt", -1.5f).AddComponent<lookAtTargetJS_targetMain>();
		D("fx_delayOff", -1).AddComponent<delayOff>();
		D("fx_destroy", -0.5f).AddComponent<destroyOBJ>().randomDestroy = true;
		D("fx_destroy20", 0).AddComponent<destoryOBJ>();
		D("fx_2day", 0.5f).AddComponent<destroy2Day>();
		D("fx_chartboost", 1).AddComponent<chartBoostOff>();
		var cursor = D("fx_cursor", 1.5f);
		cursor.AddComponent<BoxCollider>();
		Host.Fill(cursor.AddComponent<cursorChange>());
		var lockC = D("fx_lockCursor", 5.5f);
		lockC.AddComponent<BoxCollider>();
		lockC.AddComponent<GUITexture>();
		lockC.AddComponent<lockCursor>();
		var load = D("fx_load", 2);
		load.AddComponent<Renderer>();
		load.AddComponent<loadTest>();
		Engine.RegisterResource("sc_city", new Texture2D { name = "sc_city" });
	}

	// Called at the end of BattleScene.Build: the rank letter's stamp (with its sound), and the rush tutorial stops the
	// time while it shows (shootControl shows it without doing so; its OK button starts the time again).
	public static void Battle(shootControl sc)
	{
		sc.rankOBJ.gameObject.AddComponent<AudioSource>();
		sc.rankOBJ.gameObject.AddComponent<rank_textControl>();
		sc.tutorialGroup2.AddComponent<destoryOBJ_timeStop>();
	}
}
