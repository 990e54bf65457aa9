// Stand-in for the ad plug-ins: banners (on "adControl", and "mainGUI" for its test buttons), interstitials
// ("Chartboost") and rewarded video ("mainGUI", "Main Camera"). Nothing is shown; a video is always ready
// and always watched to the end.
using System.Collections;
using UnityEngine;

public class AdsStandIn : ServiceStandIn
{
	static readonly string[] earners = { "earnControl", "earnControl_main", "earnControl_purchase" };

	void bannerOn() { Note("ads: bannerOn"); }
	void bannerShow() { Note("ads: bannerShow"); }
	void bannerHide() { Note("ads: bannerHide"); }
	void bannerOn2() { Note("ads: bannerOn2"); }
	void bannerShow2() { Note("ads: bannerShow2"); }
	void chartPopUp() { Note("ads: chartPopUp"); }

	// Answers the earn components that ask whether a video is ready.
	void adReturn()
	{
		Note("ads: adReturn -> adOnOff(true)");
		foreach (var go in Engine.SceneObjects())
			foreach (var name in earners)
			{
				var c = go.GetComponent(name);
				if (c != null) c.GetType().GetMethod("adOnOff").Invoke(c, new object[] { true });
			}
	}

	// Plays nothing, then starts the reward of the earn component whose offer button (buttons[0]) shows.
	void adShow()
	{
		foreach (var go in Engine.SceneObjects())
			foreach (var name in earners)
			{
				var c = go.GetComponent(name) as MonoBehaviour;
				if (c == null || !go.activeInHierarchy) continue;
				var buttons = (GameObject[])c.GetType().GetField("buttons").GetValue(c);
				if (buttons.Length == 0 || buttons[0] == null || !buttons[0].activeInHierarchy) continue;
				string reward = name == "earnControl_main" ? "earnMoney" : "earnGold";
				Note("ads: adShow -> " + name + "." + reward);
				c.StartCoroutine((IEnumerator)c.GetType().GetMethod(reward).Invoke(c, null));
				return;
			}
		Note("ads: adShow, no offer showing");
	}
}
