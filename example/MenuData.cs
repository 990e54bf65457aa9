// Stand-in for inspector data of the Unity scene "mainMenu" (shops, weapon info, ready panel, map popup): the price
// labels, the texts and markers the shop code writes or shows, placed on their panels; called by MenuScene.Build
// before the remaining references get placeholders.
using System.Linq;
using UnityEngine;

public static class MenuData
{
	public static void Apply(mainMenuControl m)
	{
		GameObject etc = m.shopMenu[1], weapons = m.menus[1], ready = m.popUp_play[0];
		// Gold prices of menu1_item..menu8_item, as their handlers charge them.
		int[] itemGold = { 50, 17, 33, 24, 11, 8, 4, 3 };
		for (int i = 0; i < 8; i++) m.itemPrice[i].text = itemGold[i] + "G";
		// etcItem_Text[15] is the gun name in the weapon shop; the others are the ability levels and prices of the etc tab.
		m.etcItem_Text = Enumerable.Range(0, 19).Select(i => Host.Text("etcItem_Text" + i, i == 15 ? weapons : etc)).ToArray();
		m.text_clipAmmo = Host.Text("text_clipAmmo", weapons);
		m.text_wholeAmmo = Host.Text("text_wholeAmmo", weapons);
		m.text_ammoPrice = Host.Text("text_ammoPrice", weapons);
		// Level markers, clear marks and new-map marks: a mark is a "*" (a "NEW" on the map) while shown.
		for (int i = 0; i < m.gunLevel.Length; i++) Mark(m.gunLevel[i], "gunLevel" + (i + 1), "*");
		m.gunLevel_play = Enumerable.Range(1, 4).Select(i => Mark(Host.Obj("", ready), "gunLevel_play" + i, "*")).ToArray();
		for (int i = 0; i < m.clearOBJ.Length; i++) Mark(m.clearOBJ[i], "clearOBJ" + (i + 1), "*");
		m.map_new = m.map_location.Select((l, i) => Mark(Host.Obj("", l), "map_new" + (i + 1), "NEW")).ToArray();
	}

	static GameObject Mark(GameObject go, string name, string text)
	{
		go.name = name;
		go.AddComponent<TextMesh>().text = text;
		return go;
	}
}
