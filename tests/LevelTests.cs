/*
 * Checks the level scripts: score and kill labels, the completion percentage, unlocking and
 * loading the next level, adding the level score to the total, HUD timers, the pause menu, and
 * which ads are shown.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Score and level end, HUD timing and pause, and ads.
public class LevelTests : SceneTest
{
	[Fact]
	public void ScoreTextsShowScoreAndKills()
	{
		PlayNextLevel.Scores = 110;
		EnemyMove.Enemykilled = 2;
		var score = Add<Text>("Score");
		score.gameObject.AddComponent<ScoreCount>();
		var kills = Add<Text>("Kills");
		kills.gameObject.AddComponent<ConvertScoreFromCToJava>();
		Engine.Frame();
		Assert.Equal("110", score.text);
		Assert.Equal("2", kills.text);
	}

	[Fact]
	public void LevelCompletedShowsTheNextLevelMenuOnlyAtFullScore()
	{
		LevelCompleted.ScoreToNext = 550;
		PlayNextLevel.Scores = 495;
		var mission = Add<Text>("Mission");
		var completed = mission.gameObject.AddComponent<LevelCompleted>();
		completed.NextlevelMenu = Inactive("Next level menu");
		Engine.Frame();
		// 495 out of ScoreToNext 550 is 90 percent, and the next level menu appears only at 100.
		Assert.Equal("Mission Complete 90  %", mission.text);
		Assert.False(completed.NextlevelMenu.activeSelf);
		PlayNextLevel.Scores = 550;
		Engine.Frame();
		Assert.Equal("Mission Complete 100  %", mission.text);
		Assert.True(completed.NextlevelMenu.activeSelf);
	}

	[Fact]
	public void PlayNextLevelUnlocksTheNextSubLevelAndLoads()
	{
		PlayNextLevel.Scores = 300;
		Time.timeScale = 0;
		LoadScenes.CurrentLevel = 1;
		var next = Add<PlayNextLevel>();
		next.SubLevelName = "Level 1";
		next.Level = "Map";
		// With current level 1 and sub level Level 1, the key Level 12 is unlocked. The level
		// score resets, time resumes and Map loads.
		next.NextLevel();
		Assert.Equal(0, PlayNextLevel.Scores);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("Level 12"));
		Assert.Equal("Map", Engine.LoadedScene);
	}

	[Fact]
	public void TotalScorePausesAndAddsTheLevelScoreOnce()
	{
		PlayerPrefs.SetInt("FullScore", 100);
		PlayNextLevel.Scores = 550;
		Add<TotalScore>();
		// Three frames still add the 550 once, giving 650, and time stays paused.
		Engine.Frames(3);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(650, PlayerPrefs.GetInt("FullScore"));
	}

	[Fact]
	public void CounterCountsDownToOne()
	{
		var label = Add<Text>("Counter");
		Add<Counter>().Timer = 3;
		// The label shows 3, then 2 after one second, then 1 after two seconds, and it stays at 1
		// instead of reaching 0.
		Engine.Frame(0.5f);
		Assert.Equal("3", label.text);
		Engine.Frames(2, 0.5f);
		Assert.Equal("2", label.text);
		Engine.Frames(2, 0.5f);
		Assert.Equal("1", label.text);
		Engine.Frames(6, 0.5f);
		Assert.Equal("1", label.text);
	}

	[Fact]
	public void HintsAndHideMenuAfterGoAfterTheirTime()
	{
		Add<Hints>().TimeToDisable = 1;
		var done = Add<HideMenuAfter>();
		// Hints outlive 1 second and are gone by 1.5. The HideMenuAfter object is still active at
		// 3 seconds and off at 3.5.
		Engine.Frames(2, 0.5f);
		Assert.NotNull(GameObject.Find("Hints"));
		Engine.Frame(0.5f);
		Assert.Null(GameObject.Find("Hints"));
		Engine.Frames(3, 0.5f);
		Assert.True(done.gameObject.activeSelf);
		Engine.Frame(0.5f);
		Assert.False(done.gameObject.activeSelf);
	}

	[Fact]
	public void HideMenuShowsAndHidesThePauseMenu()
	{
		var pause = Add<HideMenu>();
		pause.Menu = Inactive("Pause menu");
		pause.PauseButton = new GameObject("Pause");
		pause.PauseButtonBk = new GameObject("Pause back");
		pause.Control = new GameObject("Controls");
		pause.FireButton = new GameObject("Fire");
		// ShowHide applies ON_OFF to the menu, the opposite to the four controls, and TimeScal to
		// Time.timeScale.
		pause.ON_OFF = true;
		pause.TimeScal = 0;
		pause.ShowHide();
		Assert.True(pause.Menu.activeSelf);
		Assert.False(pause.PauseButton.activeSelf || pause.PauseButtonBk.activeSelf || pause.Control.activeSelf || pause.FireButton.activeSelf);
		Assert.Equal(0, Time.timeScale);

		pause.ON_OFF = false;
		pause.TimeScal = 1;
		pause.ShowHide();
		Assert.False(pause.Menu.activeSelf);
		Assert.True(pause.PauseButton.activeSelf && pause.PauseButtonBk.activeSelf && pause.Control.activeSelf && pause.FireButton.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AdsShowABottomBannerAndTheInterstitialOnce()
	{
		var banner = Add<Ad_Banner>();
		banner.BannerId = "banner-unit";
		Add<Ad_Video>().INTERSTITIAL_AD = "video-unit";
		Engine.Frames(3);
		// AdNetwork.Shown records ads in order. After the banner is destroyed its entry goes and
		// the new banner is appended, while the interstitial stays listed once.
		Assert.Equal(new[] { "banner banner-unit at Bottom", "interstitial video-unit" }, AdNetwork.Shown);
		Object.Destroy(banner.gameObject);
		Add<Ad_Banner>().BannerId = "banner-unit";
		Engine.Frame();
		Assert.Equal(new[] { "interstitial video-unit", "banner banner-unit at Bottom" }, AdNetwork.Shown);
	}
}
