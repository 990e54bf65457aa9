// Stand-in for the in-app billing plug-in on "mainGUI" and "Main Camera": every purchase answers unpaid.
// Only a test may set `paid`; then the product's success callback defined by the game is sent to this object.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class BillingStandIn : ServiceStandIn
{
	public bool paid;

	static readonly string[] packs = { "inapp_starterPack", "inapp_seniorPack", "inapp_expertPack", "inapp_bigSalePack",
		"inapp_allGunsPack", "inapp_upgradeAllGuns", "inapp_upgradeAllAbilities", "inapp_freeItemPack" };
	// Amounts the game's own shop shows for these products (mainMenuControl popUp_noGold_, shootControl buyGold_*);
	// other products grant the number in their name.
	static readonly Dictionary<string, int> shown = new Dictionary<string, int> {
		{ "inapp_gold_140", 155 }, { "inapp_gold_300", 375 }, { "inapp_gold_1050", 1500 }, { "inapp_gold_2125", 3125 },
		{ "inApp_money_70000", 105000 }, { "inApp_money_150000", 315000 }, { "inApp_money_525000", 1500000 },
		{ "inApp_money_887500", 3000000 } };

	void Buy([CallerMemberName] string product = null)
	{
		if (!paid) { Note("billing: " + product + " unpaid"); return; }
		int amount;
		if (!shown.TryGetValue(product, out amount)) int.TryParse(product.Substring(product.LastIndexOf('_') + 1), out amount);
		int pack = System.Array.IndexOf(packs, product);
		string callback = pack >= 0 ? "purchased_pack" + (pack + 1) : product == "inapp_noAds_30gold" ? "purchased_noAds"
			: product.StartsWith("inapp_gold_") ? "buyInApp_gold" : "buyInApp";
		Note("billing: " + product + " paid -> " + callback);
		if (pack >= 0 || callback == "purchased_noAds") gameObject.SendMessage(callback);
		else gameObject.SendMessage(callback, amount);
	}

	void inapp_gold_50() { Buy(); }
	void inapp_gold_140() { Buy(); }
	void inapp_gold_300() { Buy(); }
	void inapp_gold_1050() { Buy(); }
	void inapp_gold_2125() { Buy(); }
	void inApp_money_25000() { Buy(); }
	void inApp_money_70000() { Buy(); }
	void inApp_money_150000() { Buy(); }
	void inApp_money_525000() { Buy(); }
	void inApp_money_887500() { Buy(); }
	void inapp_noAds_30gold() { Buy(); }
	void inapp_starterPack() { Buy(); }
	void inapp_seniorPack() { Buy(); }
	void inapp_expertPack() { Buy(); }
	void inapp_bigSalePack() { Buy(); }
	void inapp_allGunsPack() { Buy(); }
	void inapp_upgradeAllGuns() { Buy(); }
	void inapp_upgradeAllAbilities() { Buy(); }
	void inapp_freeItemPack() { Buy(); }
}
