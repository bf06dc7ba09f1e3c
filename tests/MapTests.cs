/*
 * xUnit tests that drive the level map, play menu, tutorials, finish and failure screens inside
 * the simulated Unity world that World provides. Each test builds its objects with the Obj, Add
 * and Scripted helpers, or registers a scene builder that runs when Application.LoadLevel is
 * followed by Engine.Step. Engine.Step and Engine.Run then advance frames and time. Most
 * assertions read shared static state such as Vars, InitScript, LevelManager and PlayerPrefs, so
 * each test sets the statics it depends on before building its scene.
 */
using System.Linq;
using Assets.Plugins.SmartLevelsMap.Scripts;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The level map, scene "game".</summary>
public class MapTests : World
{
	/// <summary>The menu music under the main camera; it waits for a script to play it.</summary>
	static AudioSource Music()
	{
		// The camera is built first so the music has a main camera to sit under. Because
		// playOnAwake is off, isPlaying turns true only when some script starts the clip, and the
		// later music assertions rely on that.
		MainCamera();
		var music = Add<AudioSource>("Music", null, typeof(MusicBase));
		// A 60 s clip outlasts every run in these tests, so a clip that has ended cannot be
		// mistaken for music that was stopped.
		music.clip = new AudioClip { length = 60f };
		music.playOnAwake = false;
		return music;
	}

	/// <summary>
	/// 1, 14 and 77 are the first, a middle and the last of the 77 map levels that the scene
	/// builder creates.
	/// </summary>
	[Theory]
	[InlineData(1)]
	[InlineData(14)]
	[InlineData(77)]
	public void LevelMapOpensThePlayMenuOfTheCurrentLevel(int current)
	{
		Players("Mila");
		// The saved level and the static finishedLevel are set to the same value, so the map sees
		// one consistent current level whichever one it reads.
		PlayerPrefs.SetInt("MyLevel1", current);
		Vars.finishedLevel = current;
		GameObject menuPlay = null, levels = null;
		// The builder runs only on the LoadLevel and Step below; fields it assigns are captured in
		// locals so the test can assert on them afterwards.
		Engine.RegisterScene("game", () =>
		{
			MainCamera(typeof(LevelManager));
			Add<Vars>("Vars");
			var mask = Mask();
			// MenuPlay starts inactive, so the later activeSelf check shows the map itself opened
			// the play menu.
			mask.menuPlay = menuPlay = Obj("MenuPlay", Obj("CanvasGlobal"));
			menuPlay.SetActive(false);
			levels = Obj("Levels", null, typeof(GameAwake));
			// Each of the 77 levels gets a button, its MapLevel number and a nested Number text
			// that MapLevelNumber fills, which the Level5 assertion reads back.
			for (int n = 1; n <= 77; n++)
			{
				var level = Obj("Level" + n, levels, typeof(Button), typeof(MapLevel));
				level.GetComponent<MapLevel>().Number = n;
				Obj("Number", Obj("Image", level), typeof(Text), typeof(MapLevelNumber));
			}
			var map = Obj("Map", null, typeof(LevelNumber), typeof(LoadCustomLevel2), typeof(CustomLoadLevel));
			var number = map.GetComponent<LevelNumber>();
			number.levelsMap = levels;
			number.LevelCanvas = Obj("LevelCanvas");
			number.LevelCanvas.SetActive(false);
			var timed = map.AddComponent<EnableTimed>();
			timed.canvasMask = mask.gameObject;
			// With a 1 s timer, 0.75 s after the first step the level is not open yet; after
			// another 0.2 s the total is past 1 s and the level has been submitted.
			timed.timer = 1f;
		});
		Application.LoadLevel("game");
		Engine.Step();
		Engine.Run(0.75f);
		// A value of 0 means no level has been opened yet.
		Assert.Equal(0, InitScript.openLevel);

		Engine.Run(0.2f);
		// The submit goes to the map button of the level LevelNumber sent.
		Assert.Equal(current, PlayerPrefs.GetInt("OpenLevel"));
		Assert.Equal(current, InitScript.openLevel);
		Assert.Equal(LimitType.Moves, LevelManager.THIS.limitType);
		Assert.True(menuPlay.activeSelf);
		Assert.Equal(1, LevelsMap.CurrentLevel);
		// Here the map's static current level stays 1, while MapLevel.currLevel is one past the
		// submitted level, for example 15 when current is 14.
		Assert.Equal(current + 1, MapLevel.currLevel);
		Assert.Equal("5", levels.transform.Find("Level5/Image/Number").GetComponent<Text>().text);
	}

	[Fact]
	public void PlayMenuShowsTheOpenLevelsScoreLimitAndLifeShop()
	{
		var manager = Add<LevelManager>("LevelManager");
		// OpenLevel 4 together with Score4 makes the leaderboard show the stored score of level 4,
		// which is 1234.
		PlayerPrefs.SetInt("OpenLevel", 4);
		PlayerPrefs.SetInt("Score4", 1234);
		var menu = Obj("MenuPlay");
		menu.SetActive(false);
		var score = Add<Text>("Score", Obj("Slot", Obj("Leadboard", menu, typeof(Offlineleadboard))));
		var moves = Scripted<MovesLabel>("MovesLabel", menu, typeof(Image));
		var shop = Obj("LifeShop", menu, typeof(LifeShop));
		var buy = Obj("BuyLife", Obj("Image", shop));
		var price = Add<Text>("Price", buy);
		var open = Add<OpenLevelN>("OpenLevelN");
		var info = Add<Text>("InfoLevel", null, typeof(infoTextScript));
		var infoTop = Add<infoTextScript1>("InfoTop", null, typeof(Text));
		infoTop.topObj = new GameObject("Top", typeof(RectTransform));
		infoTop.topObj.transform.position = new Vector3(0f, 5f, 0f);
		// The Step runs Start while the menu is still hidden. The values are then asserted right
		// after SetActive(true), with no further step, so the menu refreshes them when it is
		// activated.
		Engine.Step();

		menu.SetActive(true);
		Assert.Equal("1234", score.text);
		Assert.Same(moves.sprites[0], moves.GetComponent<Image>().sprite);
		Assert.Equal("12", price.text);
		Assert.False(buy.activeSelf);
		menu.SetActive(false);
		// When the menu is reactivated after switching to a time limit with in-app purchases on,
		// the limit sprite becomes sprites[1] and the buy button stays shown.
		manager.limitType = LimitType.Time;
		manager.enableInApps = true;
		buy.SetActive(true);
		menu.SetActive(true);
		Assert.Same(moves.sprites[1], moves.GetComponent<Image>().sprite);
		Assert.True(buy.activeSelf);

		// OpenLevelN sets lvlReached about 2 s after the menu opens: it is still 0 at 1.9 s and 4
		// at 2.1 s.
		Engine.Run(1.9f);
		Assert.Equal(0, open.lvlReached);
		Engine.Run(0.2f);
		Assert.Equal(4, open.lvlReached);
		Assert.Equal("1", info.text);
		// The text gives the y of topObj, which is set to 5 above.
		Assert.Equal("ytop: 5", infoTop.GetComponent<Text>().text);
	}

	[Fact]
	public void TutorialPopUpOpensOnceForItsLevelAndGoContinuesTheMask()
	{
		var music = Music();
		var mask = Mask();
		var tutorial = Scripted<levelImage>("PanelTutorial");
		// There are 27 entries of -1 and only levels 3 and 4 are mapped. Finished level 3 reads
		// imgNumber[3] = 1 and shows pictures[1]; level 4 reads imgNumber[4] = 0 and shows
		// pictures[0].
		tutorial.imgNumber = Enumerable.Repeat(-1, 27).ToArray();
		tutorial.imgNumber[3] = 1;
		tutorial.imgNumber[4] = 0;
		tutorial.myImg.AddComponent<Image>();
		tutorial.myBtn.transform.parent = tutorial.transform;
		// The Go button starts disabled; the runs below expect it still disabled 1.4 s after the
		// start and enabled at 1.6 s.
		tutorial.myBtn.AddComponent<Button>().interactable = false;
		var go = tutorial.myBtn.AddComponent<tutorialGoBtn>();
		go.CanvasMask = mask.gameObject;
		go.panelTutorial = tutorial.gameObject;
		Vars.finishedLevel = 3;
		Engine.Step();
		Assert.True(tutorial.myImg.activeSelf && tutorial.panelHTut.activeSelf);
		Assert.Same(tutorial.pictures[1], tutorial.myImg.GetComponent<Image>().sprite);
		// While the tutorial is up, contMask stops the top animator (speed 0). goBtn later sets
		// the speed back to 1, clears stopOnMid and starts the music.
		mask.contMask();
		Engine.Run(0.1f);
		Assert.Equal(0f, mask.ImageTop.GetComponent<Animator>().speed);

		Engine.Run(1.3f);
		Assert.False(go.GetComponent<Button>().interactable);
		Engine.Run(0.2f);
		Assert.True(go.GetComponent<Button>().interactable);
		go.goBtn();
		Assert.False(tutorial.myImg.activeSelf);
		Assert.False(mskControlFirstTime.stopOnMid);
		Assert.Equal(1f, mask.ImageTop.GetComponent<Animator>().speed);
		Assert.True(music.isPlaying);

		// After 5.1 s more, the picture has not come back for level 3, so it shows only once for
		// each level. Moving on to level 4 picks that level's picture.
		Engine.Run(5.1f);
		Assert.False(tutorial.myImg.activeSelf);
		Vars.finishedLevel = 4;
		Engine.Step();
		Assert.Same(tutorial.pictures[0], tutorial.myImg.GetComponent<Image>().sprite);
	}

	[Fact]
	public void FirstRunIntroShowsItsSecondVideoThenStartsPlay()
	{
		var intro = Obj("PanelFirstIntro", null, typeof(Animator));
		intro.SetActive(false);
		var button = Scripted<firstIntroBtn>("ButtonFirstVideo", intro);
		button.playBtn.AddComponent<GUIEvents>();
		button.firstVideo_2.SetActive(false);
		var end = Add<firstIntroMaskEnd>("ImageTop");
		end.panelFirstIntro = intro;
		Engine.Step();

		// Only finished level 1 opens the intro; with level 2, firstIntroNew leaves the panel
		// hidden.
		Vars.finishedLevel = 2;
		end.firstIntroNew();
		Assert.False(intro.activeSelf);
		Vars.finishedLevel = 1;
		end.firstIntroNew();
		Assert.True(intro.activeSelf);
		// The second video appears at 12 s: not at 11.9 s, but by 12.1 s, when the intro animator
		// is also switched off.
		Engine.Run(11.9f);
		Assert.False(button.firstVideo_2.activeSelf);
		Engine.Run(0.2f);
		Assert.True(button.firstVideo_2.activeSelf);
		Assert.False(intro.GetComponent<Animator>().enabled);

		// A click before the twelve seconds are up replaces the timed one.
		button.firstVideo_2.SetActive(false);
		// The panel is reopened, and a click shows the second video at once. After that, 12.1 s of
		// waiting loads no scene; only a second click loads "game".
		end.firstIntroNew();
		button.clickMe();
		Assert.True(button.firstVideo_2.activeSelf);
		Engine.Run(12.1f);
		Assert.Equal("", Application.loadedLevelName);
		button.clickMe();
		Engine.Step();
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialPagesClampRewardShowsItsSpriteAndTheIntroStartsTheMusic()
	{
		var pages = Scripted<Tutorial>("Tutorial");
		// Back on the first page stays on sprites[0]. Ten calls to Next end on sprites[8], so
		// paging stops there in both directions.
		pages.Back();
		Assert.Same(pages.sprites[0], pages.image.sprite);
		for (int i = 0; i < 10; i++) pages.Next();
		Assert.Same(pages.sprites[8], pages.image.sprite);
		var reward = Scripted<Reward>("Reward");
		reward.SetIconSprite(2);
		Assert.Same(reward.sprites[2], reward.icon.sprite);

		var music = Music();
		var top = Add<imageTop>("ImageTop");
		// Level 2 has an entry of 0 here and the others have -1. The asserts expect finishAnima to
		// start the music only once finishedLevel is 2.
		top.currlevel = new[] { -1, -1, 0 };
		Engine.Step();
		top.finishAnima();
		Assert.False(music.isPlaying);
		Vars.finishedLevel = 2;
		top.finishAnima();
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void FinishScreenKeepsTheBestScoreShowsStarsAndContinuesOrReplays()
	{
		// A best of 450 for level 7 is stored under the player's key. ResetStatics then forces the
		// game scene to load scores from PlayerPrefs rather than from leftover statics.
		Players("Mila");
		Vars.playerScores_1[7] = 450;
		PlayerPrefsX.SetIntArray("playerScores_1", Vars.playerScores_1);
		PlayerPrefs.SetInt("MyLevel1", 7);
		ResetStatics();
		finishScreenRefreshData finish = null;
		Text best = null, current = null;
		stars rating = null;
		int loads = 0;
		Engine.RegisterScene("game", () =>
		{
			loads++;
			MainCamera(typeof(LevelManager));
			Add<Vars>("Vars");
			finish = Add<finishScreenRefreshData>("PanelFinish");
			var texts = Obj("Texts", finish.gameObject);
			best = Add<Text>("BestScore", texts, typeof(bestScore));
			current = Add<Text>("CurrentScore", texts, typeof(currentScore));
			rating = Scripted<stars>("Stars", texts, typeof(Image));
			Obj("ButtonContinue", Obj("Buttons", finish.gameObject), typeof(btnContinue), typeof(btnReplayLevel));
		});
		Application.LoadLevel("game");
		Engine.Step();
		Engine.Step();

		// 520 beats the stored 450, so it is written back and both texts show 520. The later 100
		// leaves the best at 520 and shows only as the current score.
		LevelManager.Score = 520;
		finish.refreshData = true;
		Engine.Step();
		Assert.Equal(520, PlayerPrefsX.GetIntArray("playerScores_1")[7]);
		Assert.Equal(7, Vars.reachedLevel);
		Assert.Equal(("520", "520"), (best.text, current.text));
		Assert.Same(rating.sprajt[2], rating.GetComponent<Image>().sprite);

		LevelManager.Score = 100;
		finish.refreshData = true;
		Engine.Step();
		Assert.Equal(520, PlayerPrefsX.GetIntArray("playerScores_1")[7]);
		Assert.Equal(("520", "100"), (best.text, current.text));
		Assert.Same(rating.sprajt[0], rating.GetComponent<Image>().sprite);
		// With the same score of 100, raising finishedLevel to 3 and moves left to 5 changes the
		// star sprite to sprajt[3] on the next frame.
		Vars.finishedLevel = 3;
		Vars.currMovesLeft = 5;
		Engine.Step();
		Assert.Same(rating.sprajt[3], rating.GetComponent<Image>().sprite);

		// Continue and Replay each reload the scene, so the loads counter goes to 2 and then 3;
		// only Replay sets restartLevel.
		finish.gameObject.GetComponentsInChildren<btnContinue>()[0].clickMe();
		Engine.Step();
		Assert.Equal(2, loads);
		finish.gameObject.GetComponentsInChildren<btnReplayLevel>()[0].clickMe();
		Engine.Step();
		Assert.Equal(3, loads);
		Assert.True(Vars.restartLevel);
	}

	[Fact]
	public void GameFieldAnimationResumesPlayAndTargetHolderOutlivesTheScene()
	{
		var manager = Add<LevelManager>("LevelManager");
		var field = Add<GameFieldAnim>("GameField");
		Add<TargetHolder>("TargetHolder");
		Engine.Step();
		// The animation-end message sets the game state to Playing. After the scene change
		// GameField is gone and TargetHolder remains.
		field.gameObject.SendMessage("EndAnimGamField");
		Assert.Equal(GameState.Playing, manager.gameStatus);
		Application.LoadLevel("game");
		Engine.Step();
		Assert.NotNull(GameObject.Find("TargetHolder"));
		Assert.Null(GameObject.Find("GameField"));
	}

	[Fact]
	public void FailedLevelCostsALifeAndNoneLeftSendsBackToTheChapterStart()
	{
		Players("Mila");
		Vars.finishedLevel = 25;
		// With one life left, the failed screen shows "Level Failed" and a life count of 1, and OK
		// reloads the game scene.
		Vars.currLives = 1;
		levelFailedOK ok = null;
		Text text = null, lives = null;
		int loads = 0;
		Engine.RegisterScene("game", () =>
		{
			loads++;
			Add<localization>("Localization");
			text = Add<Text>("TextFinish", null, typeof(levelFailedText));
			ok = Add<levelFailedOK>("ButtonOk");
			ok.finishText = text.gameObject;
			lives = Add<Text>("TextLives", null, typeof(txtLives));
		});
		Application.LoadLevel("game");
		Engine.Step();
		Engine.Step();
		Assert.Equal(("Level Failed", "1"), (text.text, lives.text));
		ok.clickMe();
		Engine.Step();
		Assert.Equal(2, loads);

		// The two steps let the reloaded scene build and then refresh its text with no lives left.
		// OK then resets the lives to 5, stores level 22 for finished level 25 and loads "main".
		Vars.currLives = 0;
		Engine.Step();
		Engine.Step();
		Assert.Equal("Game Over", text.text);
		ok.clickMe();
		Engine.Step();
		Assert.Equal(5, Vars.currLives);
		Assert.Equal(22, PlayerPrefs.GetInt("MyLevel1"));
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void WonMiniGameShowsTheExtraLifePanelOnceAndItAddsALife()
	{
		mskControlFirstTime mask = null;
		panelExtraLifebTN button = null;
		Engine.RegisterScene("game", () =>
		{
			mask = Mask();
			button = Scripted<panelExtraLifebTN>("ButtonExtraLife", Obj("Image", mask.panelExtraLife));
		});
		// The flag makes the extra-life panel appear on load and is cleared at the same time, so
		// the panel shows only once.
		Vars.extraLife = true;
		Vars.currLives = 3;
		Application.LoadLevel("game");
		Engine.Step();
		Engine.Step();
		Assert.True(mask.panelExtraLife.activeSelf);
		Assert.False(Vars.extraLife);

		button.clickMe();
		Assert.False(mask.panelExtraLife.activeSelf);
		// The click hides the panel at once; the life is added between 0.4 s and 0.6 s later,
		// together with an extraLifefx clone.
		Engine.Run(0.4f);
		Assert.Equal(3, Vars.currLives);
		Engine.Run(0.2f);
		Assert.Equal(4, Vars.currLives);
		Assert.NotNull(GameObject.Find("extraLifefx(Clone)"));
	}
}
