// A1-A6: start, progress, reset and the start checks, driven through the host's scenes and typed commands.
using System.Globalization;
using UnityEngine;
using Xunit;
using static TestGame;

public class StartTests
{
	/// <summary>
	/// PlayerPrefs keys: the first holds the flagged-launch count read in A5, the second the value
	/// that shows the debug panel.
	/// </summary>
	const string CheatCount = "8ejjrue**^%hh__9i4if9__", Unlock = "fjjr__94ir89_9ir133";

	[Fact]
	public void A1_FirstStartShowsTheDefaultsAndTakesTaps()
	{
		Start(NewPrefs());
		Run("wait 1");
		Assert.Equal("mainMenu", Engine.SceneName);
		Assert.Equal(new[] { "3,000", "3", "Lv.0", "4", "3", "0 Days Later..." }, new[] { Text("text_money"), Text("text_gold"),
			Text("text_level"), Text("text_grenade"), Text("text_healthKit"), Text("text_days") });
		Run("tap location_shop");
		Assert.NotNull(GameObject.Find("menu8_item"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void A2_APurchaseSurvivesARestart()
	{
		var prefs = NewPrefs();
		Start(prefs);
		// menu8_item costs the 3 starting gold and adds a health kit; money is untouched.
		Run("wait 1", "tap location_shop", "tap menu8_item");
		Assert.Equal("0", Text("text_gold"));
		Run("quit");
		Start(prefs, 2);
		Run("wait 1");
		Assert.Equal(new[] { "0", "4", "3,000" }, new[] { Text("text_gold"), Text("text_healthKit"), Text("text_money") });
		// On a device with a decimal comma (as in de-DE) the saved touch sensitivity reads back as written.
		var device = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		device.NumberFormat.NumberDecimalSeparator = ",";
		// CurrentCulture is process-wide, so finally restores the invariant culture even when the
		// assertion throws.
		CultureInfo.CurrentCulture = device;
		try { prefs = NewPrefs(); Start(prefs); Run("quit"); Start(prefs); Assert.Equal(0.46f, Data.touchSense); }
		finally { CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; }
	}

	[Fact]
	public void A3_TheDebugPanelResetBringsTheDefaultsBack()
	{
		var prefs = NewPrefs();
		Start(prefs, 1, ListedId);
		// The listed id shows the debug panel; its buttons take gold from 3 to 103 and add 10,000
		// money.
		Run("wait 1", "tap button_cheat", "tap text_goldP100", "tap text_moneyP10000");
		Assert.Equal("103", Text("text_gold"));
		Run("tap text_reset", "wait 1");
		Assert.Equal(new[] { "3", "3,000" }, new[] { Text("text_gold"), Text("text_money") });
		Run("quit");
		Start(prefs, 2, ListedId);
		Run("wait 1");
		Assert.Equal("3", Text("text_gold"));
	}

	[Fact]
	public void A4_ASaveBoundToAnotherDeviceQuits()
	{
		var prefs = NewPrefs();
		Start(prefs, 1, "device-A");
		Run("wait 1", "quit");
		// The first start bound the save to device-A; device-B asks the engine to quit and logs
		// the reason.
		var log = Start(prefs, 1, "device-B");
		Assert.True(Engine.QuitRequested);
		Assert.Contains("different ID Quit", log.ToString());
		// device-A still reaches the menu, so the rejected start did not rebind the save.
		Start(prefs, 1, "device-A");
		Run("wait 1");
		Assert.False(Engine.QuitRequested);
		Assert.Equal("mainMenu", Engine.SceneName);
	}

	[Fact]
	public void A5_TheFourthFlaggedLaunchQuitsAndButtonCheatClears()
	{
		var prefs = NewPrefs();
		Start(prefs);
		Data.save_money(9000000);
		Run("quit");
		int seed = 1;
		// Each restart uses a new seed; the count stays between 0 and 3 until the launch that
		// quits, which has it at 4.
		for (; seed < 100; seed++)
		{
			Start(prefs, seed);
			int count = PlayerPrefs.GetInt(CheatCount);
			if (Engine.QuitRequested) { Assert.Equal(4, count); break; }
			Assert.InRange(count, 0, 3);
			Run("quit");
		}
		Assert.True(Engine.QuitRequested);
		// Once quit, a further start on the same prefs quits again.
		Start(prefs, seed);
		Assert.True(Engine.QuitRequested);
		// The debug opener button_cheat (shown here by the stored unlock value) clears the count.
		prefs = NewPrefs();
		Start(prefs);
		PlayerPrefs.SetInt(CheatCount, 3);
		// With a count of 3 and the unlock value stored, the next start does not quit and clears
		// the count to 0.
		PlayerPrefs.SetInt(Unlock, -454314279);
		Run("quit");
		Start(prefs);
		Assert.False(Engine.QuitRequested);
		Assert.Equal(0, PlayerPrefs.GetInt(CheatCount));
	}

	[Fact]
	public void A6_TheDebugPanelShowsOnlyForListedIdsOrTheUnlockValue()
	{
		var prefs = NewPrefs();
		Start(prefs);
		Run("wait 1");
		Assert.Null(GameObject.Find("button_allFunction"));
		PlayerPrefs.SetInt(Unlock, -454314279);
		Run("quit");
		Start(prefs);
		// The buttons add 10 gold (3 to 13), 10,000 money (3,000 to 13,000) and one day.
		Run("wait 1", "tap button_cheat", "tap text_goldP10", "tap text_moneyP10000", "tap text_day");
		Assert.Equal(new[] { "13", "13,000", "1 Days Later⋯" }, new[] { Text("text_gold"), Text("text_money"), Text("text_days") });
		// A listed device id shows it too (A3).
	}
}
