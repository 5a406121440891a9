/*
 * Checks the menu scripts: buying weapons with the saved FullScore, level buttons that follow
 * unlock keys, starting and loading scenes, the loading bar, option panels, quitting, the rate
 * prompt, audio, volume and turn speed sliders, and the quality setting. Purchases and unlocks go
 * through PlayerPrefs, and loaded scenes and opened links are read back from the engine.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The shop, level select, starting a level, scene changes, menus and settings.
public class MenuTests : SceneTest
{
	[Fact]
	public void ShopHidesOwnedWeaponsAndBuyTakesThePrice()
	{
		PlayerPrefs.SetInt("FullScore", 500);
		PlayerPrefs.SetString("Deagle", "On");
		var owned = Add<BuyWeapon>();
		owned.WeaponName = "Deagle";
		owned.PriceBtn = new GameObject("Deagle price");
		var shop = Add<BuyWeapon>();
		shop.WeaponName = "G18";
		shop.Price = 300;
		shop.PriceBtn = new GameObject("G18 price");
		var score = Add<Text>("Score");
		score.gameObject.AddComponent<MainScore>();
		Engine.Frame();
		// The Deagle is already owned, so its price button hides. The G18 costs 300, so buying it
		// takes the score from 500 to 200 and hides its button.
		Assert.False(owned.PriceBtn.activeSelf);
		Assert.True(shop.PriceBtn.activeSelf);
		Assert.Equal("500", score.text);

		shop.Buy();
		Engine.Frame();
		Assert.Equal("On", PlayerPrefs.GetString("G18"));
		Assert.False(shop.PriceBtn.activeSelf);
		Assert.Equal("200", score.text);
	}

	[Fact]
	public void BuyWithTooLowAScoreChangesNothing()
	{
		PlayerPrefs.SetInt("FullScore", 299);
		var shop = Add<BuyWeapon>();
		shop.WeaponName = "M4";
		shop.Price = 300;
		shop.PriceBtn = new GameObject("M4 price");
		// 299 is one short of the price, so the score, the M4 key and the price button all stay as
		// they were.
		shop.Buy();
		Assert.Equal(299, PlayerPrefs.GetInt("FullScore"));
		Assert.False(PlayerPrefs.HasKey("M4"));
		Assert.True(shop.PriceBtn.activeSelf);
	}

	[Fact]
	public void LevelButtonsFollowTheUnlockedKeys()
	{
		PlayerPrefs.SetInt("Level 2", 1);
		PlayerPrefs.SetInt("Level 11", 1);
		var open = Add<LevelOpen>();
		open.CurrentLevel = "Level 2";
		open.Locker = new GameObject("Locker 2");
		open.btn = Add<Button>();
		var locked = Add<LevelOpen>();
		locked.CurrentLevel = "Level 3";
		locked.Locker = new GameObject("Locker 3");
		locked.btn = Add<Button>();
		var subLevels = Add<UnlockSubLevels>();
		subLevels.LevelName = new[] { "Level 11", "Level 12" };
		subLevels.Buttons = new[] { Add<Button>(), Add<Button>() };
		subLevels.Buttons[0].interactable = subLevels.Buttons[1].interactable = false;
		Engine.Frame();
		// Level 2 has its key, so its locker hides and its button is usable, while Level 3 stays
		// locked. Sub level buttons follow their own keys in the same way.
		Assert.False(open.Locker.activeSelf);
		Assert.True(open.btn.interactable);
		Assert.True(locked.Locker.activeSelf);
		Assert.False(locked.btn.interactable);
		Assert.True(subLevels.Buttons[0].interactable);
		Assert.False(subLevels.Buttons[1].interactable);

		var stops = Add<Stops>();
		stops.NextLevel = "Level 12";
		stops.On = true;
		// Stops with On set unlocks Level 12 within two frames, which makes its button usable.
		Engine.Frames(2);
		Assert.True(subLevels.Buttons[1].interactable);
	}

	[Fact]
	public void PlaySceneSetsTheLevelAndLoadsIt()
	{
		SelectWeapons.index = 3;
		var button = Add<LoadScenes>();
		button.ThisLevel = 2;
		button.ScoreToWin = 550;
		button.EnemySpeed = 4;
		button.TimeToStartEnemy = 2;
		button.Level = "Level2";
		button.NextLevel = "Level 21";
		button.On = true;
		// PlaYScene copies its fields into the shared statics, unlocks NextLevel, resets the
		// weapon choice to 0 and loads Level.
		button.PlaYScene();
		Assert.Equal(2, LoadScenes.CurrentLevel);
		Assert.Equal(550, LevelCompleted.ScoreToNext);
		Assert.Equal(4, Capmagain.EnemySpeed);
		Assert.Equal(2, Capmagain.TimeToStartNextSolider);
		Assert.Equal(1, PlayerPrefs.GetInt("Level 21"));
		Assert.Equal(0, SelectWeapons.index);
		Assert.Equal("Level2", Engine.LoadedScene);
	}

	[Fact]
	public void EachLoaderLoadsItsScene()
	{
		var loads = Add<Loads>();
		loads.LevelName = "Shop";
		loads.Lods();
		Assert.Equal("Shop", Engine.LoadedScene);

		Add<TrainningLevelStart>().LoadLevel = "Training";
		// TrainningLevelStart loads on a mouse press, found through the object named after its
		// type by Add.
		GameObject.Find("TrainningLevelStart").SendMessage("OnMouseDown");
		Assert.Equal("Training", Engine.LoadedScene);

		var next = Add<StartNextLevel>();
		next.Name = "Level2";
		next.TimeToStart = 1;
		// Five quarter-second frames pass the 1 second TimeToStart, so Level2 loads.
		Engine.Frames(5, 0.25f);
		Assert.Equal("Level2", Engine.LoadedScene);

		SelectWeapons.index = 2;
		Add<BackWhenPressEscape>().BackToLevel = "Menu";
		// Without Escape nothing loads. Escape loads BackToLevel and resets the weapon index.
		Engine.Frame();
		Assert.Equal("Level2", Engine.LoadedScene);
		Engine.Keys.Add(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal("Menu", Engine.LoadedScene);
		Assert.Equal(0, SelectWeapons.index);
	}

	[Fact]
	public void StartNextLevelWaitsWhilePaused()
	{
		var next = Add<StartNextLevel>();
		next.Name = "Level2";
		next.TimeToStart = 1;
		Time.timeScale = 0;
		// 20 frames at timeScale 0 load nothing, and after resuming four quarter-second frames,
		// one second, are enough.
		Engine.Frames(20, 0.25f);
		Assert.Null(Engine.LoadedScene);
		Time.timeScale = 1;
		Engine.Frames(4, 0.25f);
		Assert.Equal("Level2", Engine.LoadedScene);
	}

	[Fact]
	public void LoadingScreenLoadsAsynchronouslyAndDrawsItsProgress()
	{
		Add<LoadingScreen>().LevelName = "Level1";
		Engine.Frames(3);
		// One bar is drawn each frame: 180 wide after three frames and 540 after five, with the
		// scene loaded after the sixth.
		Assert.Equal(180, Assert.Single(Engine.Drawn).width, 0.01);
		Assert.Null(Engine.LoadedScene);
		Engine.Frames(2);
		Assert.Equal(540, Assert.Single(Engine.Drawn).width, 0.01);
		Engine.Frame();
		Assert.Equal("Level1", Engine.LoadedScene);
	}

	[Fact]
	public void OptionsSwitchesPanelsAndEscapeGoesBack()
	{
		var options = Add<Options>();
		options.Menu = new GameObject("Menu");
		options.OptionsMenu = Inactive("Options menu");
		options.Option();
		Assert.False(options.Menu.activeSelf);
		Assert.True(options.OptionsMenu.activeSelf);
		options.MainMenu();
		Assert.True(options.Menu.activeSelf);
		Assert.False(options.OptionsMenu.activeSelf);

		options.Option();
		// Escape from the options panel returns to the main menu, the same as MainMenu.
		Engine.Keys.Add(KeyCode.Escape);
		Engine.Frame();
		Assert.True(options.Menu.activeSelf);
		Assert.False(options.OptionsMenu.activeSelf);
	}

	[Fact]
	public void ExitQuitsAndOpenUrlsOpensItsAddress()
	{
		Add<ExitGame>().Exits();
		Assert.True(Engine.QuitAsked);
		var link = Add<OpenUrls>();
		link.urls = "https://example.org/game";
		link.OpenSocial();
		Assert.Equal("https://example.org/game", Engine.OpenedUrl);
	}

	[Fact]
	public void RatePromptOpensOnceAndOnlyWhenReachable()
	{
		// While offline the prompt stays hidden. Once reachable it shows for the first CloseRate,
		// and a later one stays hidden because the count is static.
		Application.internetReachability = NetworkReachability.NotReachable;
		var offline = Add<CloseRate>();
		offline.Rate = Inactive("Rate offline");
		Engine.Frame();
		Assert.False(offline.Rate.activeSelf);

		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		var first = Add<CloseRate>();
		first.Rate = Inactive("Rate");
		Engine.Frame();
		Assert.True(first.Rate.activeSelf);
		first.Close();
		Assert.False(first.Rate.activeSelf);

		var again = Add<CloseRate>();
		again.Rate = Inactive("Rate again");
		Engine.Frame();
		Assert.False(again.Rate.activeSelf);
	}

	[Fact]
	public void AudioTogglesTheMusicAndItsIcons()
	{
		var audio = Add<Audio>();
		audio.AudioOn = new GameObject("On icon");
		audio.AudioOff = Inactive("Off icon");
		var music = Add<AudioSource>("Music");
		music.Play();
		audio.AudioTurn = music.gameObject;
		// Each toggle stops or plays the music and swaps the two icons.
		audio.ToggleTurn();
		Assert.False(music.isPlaying);
		Assert.False(audio.AudioOn.activeSelf);
		Assert.True(audio.AudioOff.activeSelf);
		audio.ToggleTurn();
		Assert.True(music.isPlaying);
		Assert.True(audio.AudioOn.activeSelf);
		Assert.False(audio.AudioOff.activeSelf);
	}

	[Fact]
	public void SlidersSetTheVolumeAndTheTurnSpeed()
	{
		var slider = Add<Slider>();
		slider.value = 0.4f;
		var volume = Add<MusicVolume>();
		volume.Slid = slider.gameObject;
		volume.Audiosource = Add<AudioSource>("Music").gameObject;
		// The slider value becomes the music volume, the static SoundVolume, and also the shared
		// turn speed.
		volume.Volumes();
		Assert.Equal(0.4f, volume.Audiosource.GetComponent<AudioSource>().volume);
		Assert.Equal(0.4f, MusicVolume.SoundVolume);
		var mouse = Add<MouseSpeed>();
		mouse.Slid = slider.gameObject;
		mouse.Speed();
		Assert.Equal(0.4f, PlayerFire.MovementSpeed);
	}

	[Fact]
	public void GraphicsStepsTheQualityWithinZeroToFive()
	{
		var graphics = Add<Graphics>();
		graphics.Texxt = Add<Text>().gameObject;
		// ClickRight reaches level 5, Beautiful. Six left clicks stop at 0, Very Low, rather than
		// going below, and one right click gives 1, Low.
		graphics.ClickRight();
		Engine.Frame();
		Assert.Equal(5, Engine.QualityLevel);
		Assert.Equal("Beautiful", graphics.Texxt.GetComponent<Text>().text);
		for (int i = 0; i < 6; i++)
			graphics.ClickLeft();
		Engine.Frame();
		Assert.Equal(0, Engine.QualityLevel);
		Assert.Equal("Very Low", graphics.Texxt.GetComponent<Text>().text);
		graphics.ClickRight();
		Engine.Frame();
		Assert.Equal(1, Engine.QualityLevel);
		Assert.Equal("Low", graphics.Texxt.GetComponent<Text>().text);
	}
}
