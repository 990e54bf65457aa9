// Stand-in for the offer-wall plug-in on "TapjoyPlugin": a points balance, 0 unless a test sets `points`. The wall
// shows nothing and closes at once; on closing it asks for the balance, as the plug-in does.
using UnityEngine;

public class OfferWallStandIn : ServiceStandIn
{
	public int points;

	void showOffers_()
	{
		Note("offerwall: showOffers_");
		getTapPoint();
	}

	// With points waiting: raise the pending-points flag GetGold reads and credit them through mainGUI.
	void getTapPoint()
	{
		Note("offerwall: getTapPoint " + points);
		if (points <= 0) return;
		PlayerPrefs.SetInt("ijjh7u7yugt866f6ftt", 1);
		GameObject.Find("mainGUI").SendMessage("GetGold", points);
	}

	void spendPoints_()
	{
		Note("offerwall: spendPoints_ " + points);
		points = 0;
	}
}
