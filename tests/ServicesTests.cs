// Services: billing and offer-wall stand-ins reached through the menu's own taps.
using UnityEngine;
using Xunit;
using static TestGame;

public class ServicesTests
{
	[Fact]
	public void S1_ABankPurchaseIsUnpaidAndGrantsNothing()
	{
		var log = Start(NewPrefs());
		Run("wait 1", "tap location_shop", "tap menu_item_bank", "tap menu9_bank");
		Assert.Contains("billing: inapp_gold_140 unpaid", log.ToString());
		Assert.Equal(3, Data.gold);
		Assert.Equal("3", Text("text_gold"));
	}

	[Fact]
	public void S2_APaidBankPurchaseGrantsWhatItsCallbackSays()
	{
		Start(NewPrefs());
		GameObject.Find("mainGUI").GetComponent<BillingStandIn>().paid = true;
		Run("wait 1", "tap location_shop", "tap menu_item_bank", "tap menu9_bank");
		Assert.Equal(3 + 155, Data.gold);
		Assert.Equal("158", Text("text_gold"));
	}

	[Fact]
	public void S3_AnOfferWallCreditReachesGetGoldOnce()
	{
		Start(NewPrefs());
		GameObject.Find("TapjoyPlugin").GetComponent<OfferWallStandIn>().points = 50;
		Run("wait 1", "tap location_shop", "tap menu8_item", "tap menu8_item", "tap button_freeGold");
		Assert.Equal(50, Data.gold);
		Assert.Equal("", Run("tap button_tapjoyOK", "wait 5"));
		Assert.Equal(50, Data.gold);
		Assert.Equal("50", Text("text_gold"));
	}
}
