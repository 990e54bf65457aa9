// E1, E2: the ad and billing stand-ins reached through the menu's own taps (the other services are met in B7, B8, B11, D3).
using UnityEngine;
using Xunit;
using static TestGame;

public class ServicesTests
{
	[Fact]
	public void E1_TheMenuShowsItsBannerAnInterstitialAndAsksForAVideo()
	{
		var log = Start(NewPrefs());
		Run("wait 1", "tap button_setting");
		Assert.Contains("ads: bannerShow", log.ToString());
		Assert.Contains("ads: adReturn -> adOnOff(true)", log.ToString());
		Assert.Contains("ads: chartPopUp", log.ToString());
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void E2_ABankPurchaseIsUnpaidAndGrantsNothingUntilATestPays()
	{
		var log = Start(NewPrefs());
		Run("wait 1", "tap location_shop", "tap menu_item_bank", "tap menu9_bank");
		Assert.Contains("billing: inapp_gold_140 unpaid", log.ToString());
		Assert.Equal(3, Data.gold);
		Assert.Equal("3", Text("text_gold"));
		GameObject.Find("mainGUI").GetComponent<BillingStandIn>().paid = true;
		Run("tap menu9_bank");
		Assert.Equal(3 + 155, Data.gold);
		Assert.Equal("158", Text("text_gold"));
	}
}
