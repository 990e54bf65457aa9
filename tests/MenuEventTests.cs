// B6, B8-B11: missions, offers and social rewards, settings and quit, the first-run help and the menu's start events,
// driven through the host's scenes and typed commands; days are set as saved state before a start.
using System.Linq;
using UnityEngine;
using Xunit;
using static TestGame;

public class MenuEventTests
{
	// Saves the day count (and more) in a run, then quits.
	static void SaveDay(string prefs, int day, System.Action more = null)
	{
		// Each call is a whole run: start from prefs, change the saved state and quit, so a later
		// Start reads that state back.
		Start(prefs);
		Data.save_days(day);
		more?.Invoke();
		Run("quit");
	}

	static T On<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	[Fact]
	public void B6_TheMissionMarkerOfTheDayBandOpensItsPopupAndStartsAMissionBattle()
	{
		var prefs = NewPrefs();
		// Day 30, with the int under this key set to 4 (shown as MISSION 4 below) and the pistol
		// owned.
		SaveDay(prefs, 30, () => { PlayerPrefs.SetInt("fjjr__94i9jj_9_99ir133", 4); Data.save_upgrade_weapon(0, 1); });
		Start(prefs);
		Run("wait 1");
		// At day 30 the first mission marker is absent, so the second one is tapped.
		Assert.Null(GameObject.Find("location_mission1"));
		Run("tap location_mission2");
		Assert.Equal(new[] { "MISSION: HARBOR", " X 70", "2", "MISSION 4" }, Texts("text_mission1", "text_mission2", "text_mission3", "text_mission5"));
		Run("tap button_play_mission", "wait 0.5");
		Assert.Equal(0, Engine.Errors);
		Assert.Equal("gameScene", Engine.SceneName);
		Assert.True(dontDestroyControl.missionOn && dontDestroyControl.bossOn);
		// The reward of 70 is the one shown as X 70 on the popup.
		Assert.Equal((1, 70, "01"), (dontDestroyControl.mission_map, dontDestroyControl.missionReward, dontDestroyControl.bossSelect_mission));
	}

	[Fact]
	public void B8_OfferWallFacebookRateGamesAndLeaderboardPayAndAnswer()
	{
		var prefs = NewPrefs();
		SaveDay(prefs, 24);
		// A static field set on the type itself before Start, not a saved value.
		dataControl.rateLaterCheck = 1;
		var log = Start(prefs);
		Run("wait 1", "tap button_facebook", "tap button_rate_popup", "wait 4.5");
		Assert.Equal(new[] { "13,000", "23", "You have earned 5000$ + 10Gold" }, Texts("text_money", "text_gold", "text_message"));
		Run("tap button_ok_message", "tap location_shop", "tap menu1_item", "tap button_freeGold");
		var wall = On<OfferWallStandIn>("TapjoyPlugin");
		Assert.Contains("offerwall: showOffers_", wall.calls);
		// The wall is given 30 points and then told to report them, so gold goes from 23 to 53.
		wall.points = 30;
		wall.gameObject.SendMessage("getTapPoint");
		Run("wait 5", "tap button_tapjoyOK");
		Assert.Equal("53", Text("text_gold"));
		Run("tap button_back_item", "tap location_games", "tap game_1", "tap button_close_popUp_games", "tap location_rank");
		// OpenURL only logs, so the store link is checked in the log Start returned.
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", log.ToString());
		Assert.Contains("leaderboard: showLeaderBoard_", On<PlatformStandIn>("mainGUI").calls);
		Run("quit");
		Start(prefs);
		Run("wait 1");
		// After a restart both totals are unchanged and the Facebook popup is not shown again.
		Assert.Equal(new[] { "13,000", "53" }, Texts("text_money", "text_gold"));
		Assert.Null(GameObject.Find("popUp_facebook"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void B9_SettingsToggleSoundAndMusicResumeAndQuit()
	{
		var log = Start(NewPrefs());
		Run("wait 1", "tap button_setting", "tap button_sound", "tap button_music");
		// Sound off sets the listener volume to 0, and music off mutes the menu's background
		// sound.
		Assert.Equal((0f, 0f), (AudioListener.volume, On<mainMenuControl>("mainGUI").bgSound.volume));
		Assert.NotNull(GameObject.Find("icon_musicOff"));
		Run("tap button_sound", "tap button_contactUs", "tap button_resume");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Null(GameObject.Find("menu_pause_main"));
		Assert.Contains("OpenURL: mailto:", log.ToString());
		// Answering no closes the quit popup without quitting; only yes sets QuitRequested.
		Run("tap button_quit", "tap button_quit_no", "tap button_quit");
		Assert.False(Engine.QuitRequested);
		Run("tap button_quit_yes");
		Assert.Equal(0, Engine.Errors);
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void B10_TheFirstRunHelpStepsToTheBattleAndTheDayOneBonusIsPaidOnce()
	{
		var prefs = NewPrefs();
		Start(prefs);
		Run("wait 1");
		// Help steps 1 to 6 are tapped, then steps 10 to 13 after a 3.2 second wait.
		for (int i = 1; i <= 6; i++) Run("tap button_help_start_" + i);
		Run("wait 3.2");
		for (int i = 10; i <= 13; i++) Run("tap button_help_start_" + i);
		Assert.Equal(new[] { "1,000", "300" }, Texts("text_money", "text_play3"));
		Assert.Equal(1, Data.upgrade_weapon[0]);
		Assert.Equal(0, Engine.Errors);
		Run("tap button_help_start_14", "wait 0.5");
		Assert.Equal("gameScene", Engine.SceneName);
		Assert.Equal(0, Engine.Errors);

		prefs = NewPrefs();
		Start(prefs);
		// A second player, past the first-day tutorial and on day 1, before the restart.
		Data.startCheckSave_(2);
		Data.save_days(1);
		Run("quit");
		Start(prefs);
		Run("wait 1");
		// The first start after that shows help_14 and pays the bonus, giving 8,000 money and 23
		// gold.
		Assert.NotNull(GameObject.Find("help_14"));
		Assert.Equal(new[] { "8,000", "23" }, Texts("text_money", "text_gold"));
		Run("quit");
		Start(prefs);
		Run("wait 1");
		Assert.Null(GameObject.Find("help_14"));
		// A further start shows no help_14 and the totals stay the same, so the bonus was paid
		// once.
		Assert.Equal(new[] { "8,000", "23" }, Texts("text_money", "text_gold"));
	}

	[Fact]
	public void B11_TheMenuStartEventsFollowTheDay()
	{
		Start(NewPrefs(), 1, ListedId);
		var ads = On<AdsStandIn>("adControl");
		Run("wait 1", "tap location_shop");
		// Entering the shop hides the banner, and leaving it shows the banner again.
		Assert.Equal("ads: bannerHide", ads.calls.Last());
		Run("tap button_back_item");
		Assert.Equal("ads: bannerShow", ads.calls.Last());
		Assert.Contains("notifications: Local", On<PlatformStandIn>("mainGUI").calls);
		Run("tap button_cheat", "tap text_cheatOn", "wait 1");
		// After the cheat taps, the recorded calls no longer hold the local notification entry.
		Assert.DoesNotContain("notifications: Local", On<PlatformStandIn>("mainGUI").calls);

		var prefs = NewPrefs();
		SaveDay(prefs, 2);
		Start(prefs);
		Run("wait 1");
		// Day 2 opens the card game with the prizes popup, and its close button appears only after
		// a card is picked.
		Assert.Equal((true, false, true), (GameObject.Find("cardGame") != null, GameObject.Find("button_gambling_close") != null,
			GameObject.Find("popUp_prizes") != null));
		Run("tap card2", "wait 4", "tap button_gambling_close");
		Assert.Null(GameObject.Find("cardGame"));
		Run("quit");
		SaveDay(prefs, 16);
		Start(prefs);
		Run("wait 1");
		// Day 16 shows the games popup and no sale marker.
		Assert.Equal((true, false), (GameObject.Find("popUp_games") != null, GameObject.Find("location_sale") != null));
		Run("quit");
		// Day 25, with the int under this key set to 45 (the gift shows X 45) and rateSave(10).
		SaveDay(prefs, 25, () => { PlayerPrefs.SetInt("kdi948rurfjfj844", 45); Data.rateSave(10); });
		dataControl.rateLaterCheck = 1;
		Start(prefs);
		Run("wait 1");
		Assert.Equal(("X 45", "48"), (Text("text_gold_gift"), Text("text_gold")));
		Assert.NotNull(GameObject.Find("location_sale"));
		Run("tap button_rateIt");
		Assert.Equal(0, Data.rateCheck);
		Run("quit");
		Start(prefs);
		Run("wait 1");
		// Gold stays at 48, and the gift popup does not come back after a restart.
		Assert.Equal("48", Text("text_gold"));
		Assert.Null(GameObject.Find("pupUp_gift"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void APlayerWithTheNoAdsFlagGetsNoBannerFromThePausePanel()
	{
		var prefs = NewPrefs();
		// Day 0, with the int under this key set to 1; resuming from the pause panel must then log
		// no bannerShow.
		SaveDay(prefs, 0, () => PlayerPrefs.SetInt("iiekejfju_e93kfm1", 1));
		Start(prefs);
		Run("wait 1", "tap button_setting", "tap button_resume");
		Assert.DoesNotContain("ads: bannerShow", On<AdsStandIn>("adControl").calls);
	}
}
