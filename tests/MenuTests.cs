/*
 * xUnit tests for the main menu: first-run naming, adding, choosing, renaming and deleting
 * players, top lists, settings, options, sounds, window sizing, localisation, star thresholds, the
 * level overview and custom levels. Helper builders assemble the same panels several tests share.
 * Tests that check persistence write through the game code, clear statics with ResetStatics, then
 * register and load "main" again. This shows the values come back from PlayerPrefs and files
 * rather than from memory. Time-dependent behaviour is checked on both sides of a limit with
 * Engine.Run.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The main menu.</summary>
public class MenuTests : World
{
	/// <summary>
	/// Builds the Vars object with the first-input panel and field it expects. The tests also
	/// register this as the "main" scene builder to mimic a menu start.
	/// </summary>
	static Vars StartVars()
	{
		var vars = Add<Vars>("Vars");
		vars.firstInputObj = Obj("PanelFirstInput");
		vars.inputFieldFirstInput = Obj("InputFieldFirstInput", null, typeof(InputField));
		return vars;
	}

	/// <summary>
	/// Builds six player slots. Each button gets choosePlayer and a name label with
	/// playerNameOnBtns. Each slot also gets a rename InputField, hidden until renaming, whose
	/// renameChangeValue writes to that slot's label.
	/// </summary>
	static panelPlayerLogic PlayersPanel()
	{
		var logic = Scripted<panelPlayerLogic>("PanelPlayers");
		for (int i = 0; i < 6; i++)
		{
			logic.playersBtn[i].name = "ButtonPlayer" + i;
			logic.playersBtn[i].AddComponent<choosePlayer>();
			logic.tekstsImena[i] = Obj("TextPlayerName_0" + i, logic.playersBtn[i], typeof(Text), typeof(playerNameOnBtns));
			logic.inputTekst[i].AddComponent<InputField>();
			logic.inputTekst[i].AddComponent<renameChangeValue>().tekstName = logic.tekstsImena[i];
			Obj("TextInputa", logic.inputTekst[i], typeof(Text));
			logic.inputTekst[i].SetActive(false);
		}
		return logic;
	}

	/// <summary>
	/// Turns the overview's row object into a template tagged ObjList with a level text, score,
	/// three stars and a play button. It is registered as the "Prefabs/LevelRow" prefab so the
	/// overview can create rows from it.
	/// </summary>
	static levelOverview Overview()
	{
		var overview = Scripted<levelOverview>("PanelLevelOverview");
		overview.scrollbarObj.AddComponent<Scrollbar>();
		var row = overview.ob;
		row.tag = "ObjList";
		Obj("Text_lvlNo", row, typeof(Text));
		Obj("TextScore", row, typeof(Text), typeof(topScore));
		Obj("Star1", row, typeof(Image), typeof(star1));
		Obj("Star2", row, typeof(Image), typeof(star2));
		Obj("Star3", row, typeof(Image), typeof(star3));
		Obj("ButtonPlay", row, typeof(Button), typeof(lvlOverviewButton));
		Engine.RegisterPrefab("Prefabs/LevelRow", row);
		return overview;
	}

	[Fact]
	public void FirstRunNamesTheFirstPlayerAndRefusesTooShortAName()
	{
		var panel = Obj("PanelFirstInput");
		panel.SetActive(false);
		var input = Add<InputField>("InputFieldFirstInput", panel);
		var ok = Add<firstInputBtnOk>("ButtonOk", panel);
		ok.inputText = input;
		var vars = Add<Vars>("Vars");
		vars.firstInputObj = panel;
		vars.inputFieldFirstInput = input.gameObject;
		Engine.Step();
		// On a first run the naming panel opens with its field already focused.
		Assert.True(panel.activeSelf);
		Assert.True(input.isFocused);

		// "A" submitted by the button and "Al" submitted by Return are both refused, so no names
		// are stored at all.
		input.text = "A";
		ok.clickMe();
		input.text = "Al";
		Engine.ReleaseKey(KeyCode.Return);
		Engine.Step();
		Assert.Empty(Vars.playerName);

		input.text = "Mila";
		Engine.ReleaseKey(KeyCode.Return);
		Engine.Step();
		Assert.False(panel.activeSelf);
		// The first accepted name goes to slot 1, after the "Player 0" entry at index 0, and slot
		// 1 becomes the current player with a player count of 1.
		Assert.Equal(new[] { "Player 0", "Mila" }, Vars.playerName);
		Assert.Equal("Mila", PlayerPrefs.GetString("PlayerName_1"));
		Assert.Equal(1, PlayerPrefs.GetInt("cPlayer"));
		Assert.Equal(1, PlayerPrefs.GetInt("noPlayers"));
	}

	[Fact]
	public void AddPlayerNamesANewCurrentPlayerAndRefusesAnEmptyName()
	{
		Players("Mila");
		var panel = Obj("PanelRenamePlayer");
		panel.SetActive(false);
		var input = Add<InputField>("InputField", panel);
		Add<RenamePanelOKBtn>("ButtonOk", panel).InputFieldObj = input.gameObject;
		var add = Add<addPlayer>("ButtonAddPlayer");
		add.renamePanel = panel;
		add.renamePanelInputField = input.gameObject;
		Engine.Step();

		add.addPlayr();
		Assert.True(panel.activeSelf);
		Assert.True(input.isFocused);
		// Return with an empty field adds nobody, so the count stays 1.
		Engine.ReleaseKey(KeyCode.Return);
		Engine.Step();
		Assert.Equal(1, Vars.noPlayers);

		input.text = "Ivo";
		// KeypadEnter also submits. The new player takes slot 2, becomes both current and
		// selected, and starts with a saved array of 100 zero scores.
		Engine.ReleaseKey(KeyCode.KeypadEnter);
		Engine.Step();
		Assert.False(panel.activeSelf);
		Assert.Equal("Ivo", Vars.playerName[2]);
		Assert.Equal(2, Vars.currentPlayer);
		Assert.Equal(2, Vars.selectedPlayer);
		Assert.Equal("Ivo", PlayerPrefs.GetString("PlayerName_2"));
		Assert.Equal(2, PlayerPrefs.GetInt("cPlayer"));
		Assert.Equal(2, PlayerPrefs.GetInt("noPlayers"));
		Assert.Equal(new int[100], PlayerPrefsX.GetIntArray("playerScores_2"));
	}

	[Fact]
	public void AddPlayerStopsAtFivePlayers()
	{
		Players("Ana", "Ema", "Ivo", "Lea", "Mila");
		var add = Scripted<addPlayer>("ButtonAddPlayer");
		add.renamePanelInputField.AddComponent<InputField>();
		add.renamePanel.SetActive(false);
		// With five players, addPlayr leaves the rename panel closed, so no sixth player can be
		// added.
		add.addPlayr();
		Assert.False(add.renamePanel.activeSelf);
	}

	[Fact]
	public void ChosenPlayerBecomesCurrentAndThePanelShowsTheNames()
	{
		Players("Mila", "Ivo");
		PlayerPrefs.SetInt("MyLevel1", 7);
		var logic = PlayersPanel();
		var ok = Add<panelPLayerOKBtn>("ButtonOk");
		ok.playerPanel = logic.gameObject;
		Add<localization>("Localization");
		var greeting = Add<Text>("TextHi", null, typeof(playerNameText));
		Engine.Step();
		// With two players, only slots 1 and 2 are shown. The asserts expect slot 2, the last name
		// passed to Players, to start selected and greeted.
		Assert.Equal(new[] { false, true, true, false, false, false }, logic.playersBtn.Take(6).Select(b => b.activeSelf));
		Assert.True(logic.selectedBtn[2].activeSelf);
		Assert.Equal("Ivo", logic.tekstsImena[2].GetComponent<Text>().text);
		Assert.Equal("Hi, Ivo", greeting.text);

		// Clicking slot 1 only moves the selection. btnOk commits it: it makes the player current,
		// loads their saved level 7 and points tempScoreArr at that player's own score array, the
		// same instance.
		logic.playersBtn[1].GetComponent<choosePlayer>().clickMe();
		Engine.Step();
		Assert.True(logic.selectedBtn[1].activeSelf);
		Assert.False(logic.selectedBtn[2].activeSelf);
		ok.btnOk();
		Engine.Step();
		Assert.False(logic.gameObject.activeSelf);
		Assert.Equal(1, Vars.currentPlayer);
		Assert.Equal(1, PlayerPrefs.GetInt("cPlayer"));
		Assert.Equal(7, Vars.finishedLevel);
		Assert.Same(Vars.playerScores_1, Vars.tempScoreArr);
		Assert.Equal("Hi, Mila", greeting.text);
	}

	[Fact]
	public void RenameSavesEachChangeOfTheSelectedPlayersName()
	{
		Players("Mila", "Ivo");
		var logic = PlayersPanel();
		var rename = Add<renamePlayer>("ButtonRename");
		rename.panelPlayers = logic.gameObject;
		Engine.Step();

		// Rename replaces the selected player's label with the input, which is prefilled with the
		// current name.
		rename.clickMe();
		Assert.False(logic.tekstsImena[2].activeSelf);
		Assert.True(logic.inputTekst[2].activeSelf);
		Assert.Equal("Ivo", logic.inputTekst[2].transform.Find("TextInputa").GetComponent<Text>().text);
		var input = logic.inputTekst[2].GetComponent<InputField>();
		input.text = "Iva";
		// Each value change is saved at once, to Vars, to PlayerPrefs and to the slot label.
		input.GetComponent<renameChangeValue>().onChangevalue();
		Assert.Equal("Iva", Vars.playerName[2]);
		Assert.Equal("Iva", PlayerPrefs.GetString("PlayerName_2"));
		Assert.Equal("Iva", logic.tekstsImena[2].GetComponent<Text>().text);
	}

	[Fact]
	public void DoubleClickOnAPlayerRenamesThatPlayerAndASlowOneDoesNot()
	{
		var ok = Players("Mila", "Ivo");
		var panel = ok.transform.parent.gameObject;
		var logic = PlayersPanel();
		var button = logic.playersBtn[1].GetComponent<choosePlayer>();
		button.playerRenamePanel = panel;
		button.inputFieldRename = ok.InputFieldObj;
		Engine.Step();

		// Three clicks 0.5 s apart never count as a double click. Two clicks 0.1 s apart open the
		// rename panel with an empty field.
		for (int i = 0; i < 3; i++)
		{
			button.clickMe();
			Engine.Run(0.5f);
		}
		Assert.False(panel.activeSelf);
		button.clickMe();
		Engine.Run(0.1f);
		button.clickMe();
		Assert.True(panel.activeSelf);
		Assert.Equal("", ok.InputFieldObj.GetComponent<InputField>().text);
		ok.InputFieldObj.GetComponent<InputField>().text = "Mia";
		// OK renames slot 1 in place, so the player count stays 2.
		ok.clickMe();
		Assert.False(panel.activeSelf);
		Assert.Equal(new[] { "Player 0", "Mia", "Ivo" }, Vars.playerName);
		Assert.Equal("Mia", PlayerPrefs.GetString("PlayerName_1"));
		Assert.Equal(2, PlayerPrefs.GetInt("noPlayers"));
	}

	[Fact]
	public void DeleteShiftsTheLaterPlayersDownAndKeepsTheLastOne()
	{
		Players("Mila", "Ivo", "Ana");
		// Slot 3 gets score 300 at index 4 and a total of 30, which lets the test follow Ana's
		// data when she moves down a slot.
		Vars.playerScores_3[4] = 300;
		Vars.score = new[] { 0, 10, 20, 30, 0, 0 };
		var logic = PlayersPanel();
		var yesNo = Obj("PanelDeletePlayerYesNo");
		yesNo.SetActive(false);
		var yes = Add<deletePlayerYes>("ButtonYes", yesNo);
		var delete = Add<deletePlayer>("ButtonDelete");
		delete.PanelDeletePlayerYesNo = yesNo;
		Engine.Step();

		// Deleting slot 2 (Ivo) shifts Ana into slot 2 with her scores and total. It clears slot
		// 3's saved name and moves the selection to slot 1.
		logic.playersBtn[2].GetComponent<choosePlayer>().clickMe();
		delete.clickDeleteBtn();
		Assert.True(yesNo.activeSelf);
		yes.clickDeleteBtnYes();
		Engine.Step();
		Assert.False(yesNo.activeSelf);
		Assert.Equal(new[] { "Player 0", "Mila", "Ana" }, Vars.playerName);
		Assert.Equal(2, PlayerPrefs.GetInt("noPlayers"));
		Assert.Equal("Ana", PlayerPrefs.GetString("PlayerName_2"));
		Assert.Equal("", PlayerPrefs.GetString("PlayerName_3"));
		Assert.Equal(300, PlayerPrefsX.GetIntArray("playerScores_2")[4]);
		Assert.Equal(30, Vars.score[2]);
		Assert.Equal(1, Vars.selectedPlayer);
		Assert.Equal(1, PlayerPrefs.GetInt("cPlayer"));

		// A second delete leaves only Ana. A third delete with one player left does not open the
		// confirm dialog.
		delete.clickDeleteBtn();
		yes.clickDeleteBtnYes();
		Engine.Step();
		Assert.Equal(new[] { "Player 0", "Ana" }, Vars.playerName);
		delete.clickDeleteBtn();
		Assert.False(yesNo.activeSelf);
	}

	[Fact]
	public void SavedPlayersScoresAndLevelComeBackAtTheNextStart()
	{
		Players("Mila", "Ivo");
		PlayerPrefs.SetInt("MyLevel1", 3);
		Vars.selectedPlayer = 1;
		// The player is committed and a score of 450 is saved through the finish screen before
		// statics are cleared. This way everything asserted after the reload must come from
		// storage.
		Scripted<panelPLayerOKBtn>("ButtonOk").btnOk();
		LevelManager.Score = 450;
		Add<finishScreenRefreshData>("PanelFinish").refreshData = true;
		Engine.Step();

		ResetStatics();
		Engine.RegisterScene("main", () => StartVars());
		Application.LoadLevel("main");
		Engine.Step();
		Engine.Step();
		Assert.Equal(new[] { "Player 0", "Mila", "Ivo" }, Vars.playerName);
		Assert.Equal(new[] { 1, 2 }, Vars.playerNumber);
		Assert.Equal(1, Vars.currentPlayer);
		Assert.Equal(2, Vars.noPlayers);
		Assert.Equal(450, Vars.playerScores_1[3]);
		Assert.Same(Vars.playerScores_1, Vars.tempScoreArr);
		// Here the reached level reloads as 1, while finishedLevel comes back as the saved level
		// 3.
		Assert.Equal(1, Vars.reachedLevel);
		Assert.Equal(3, Vars.finishedLevel);
	}

	[Fact]
	public void TopListShowsThePlayersByTotalHighestFirst()
	{
		Players("Mila", "Ivo", "Ana");
		// The totals are indexed by slot: Mila 120, Ivo 300, Ana 50 and Player 0 with 0. Sorted
		// from highest, this gives Ivo, Mila, Ana, Player 0.
		Vars.score = new[] { 0, 120, 300, 50, 0, 0 };
		var top = Obj("PanelTopList");
		top.SetActive(false);
		var first = Add<Text>("player0", top, typeof(topListPrikaz));
		var firstScore = Add<Text>("tscorePlayer0", top, typeof(topListPrikaz));
		var fourth = Add<Text>("player3", top, typeof(topListPrikaz));
		var ok = Add<topListBtnOk>("ButtonOk", Obj("Buttons", top));
		var button = Add<btnTopList>("ButtonTopList");
		button.panelTopList = top;
		button.panelLvlOverview = Overview().gameObject;
		Engine.Step();

		button.clickMe();
		// The top list appears between 0.4 s and 0.6 s after the click.
		Engine.Run(0.4f);
		Assert.False(top.activeSelf);
		Engine.Run(0.2f);
		Assert.True(top.activeSelf);
		Assert.Equal(new[] { "Ivo", "Mila", "Ana", "Player 0" }, btnTopList.lista.Select(s => s.name));
		Assert.Equal("Ivo", first.text);
		Assert.Equal("300", firstScore.text);
		Assert.False(fourth.gameObject.activeSelf);

		// OK closes the list and sets the time scale back to 1, even though it was 0 before.
		Time.timeScale = 0f;
		ok.clickMe();
		Assert.False(top.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TopListRowsComeFromTheirPrefabAndTotalScoreShowsTheCurrentPlayers()
	{
		Players("Mila");
		Vars.score = new[] { 0, 120, 0, 0, 0, 0 };
		var prefab = Obj("ButtonTopList");
		Obj("Text_qname", prefab, typeof(Text));
		Engine.RegisterPrefab("Prefabs/ButtonTopList", prefab);
		var list = Scripted<toplistObj>("List");
		list.scroller.AddComponent<Scrollbar>();
		var total = Add<Text>("TextTotal", null, typeof(totalScore));
		Engine.Step();

		// The list creates 77 rows from the registered prefab. Row 76 is named with ten-digit zero
		// padding and shows level 77 with the player's 120 points.
		var rows = GameObject.FindGameObjectsWithTag("ObjList");
		Assert.Equal(77, rows.Length);
		Assert.Equal("Level 77 - 120 pts", list.transform.Find("QuestListObj_0000000076/Text_qname").GetComponent<Text>().text);
		// The scrollbar ends at 1 and the total shows the current player's 120.
		Assert.Equal(1f, list.scroller.GetComponent<Scrollbar>().value);
		Assert.Equal("120", total.text);
	}

	[Fact]
	public void FirstRunTurnsSettingsOnAndTogglesSaveThemForTheNextRun()
	{
		Toggle music = null, fx = null, screen = null;
		AudioSource source = null;
		Engine.RegisterScene("main", () =>
		{
			Add<loadSettings>("Settings");
			music = Add<Toggle>("ToggleMusic", null, typeof(controlMusic));
			// The toggles are wired by hand so that changing isOn calls the same handlers the real
			// scene calls.
			music.onValueChanged.AddListener(_ => music.GetComponent<controlMusic>().music());
			fx = Add<Toggle>("ToggleFx", null, typeof(controlFxSound));
			fx.onValueChanged.AddListener(_ => fx.GetComponent<controlFxSound>().sound());
			screen = Add<Toggle>("ToggleFullScreen", null, typeof(checkerScreen));
			screen.onValueChanged.AddListener(_ => screen.GetComponent<checkerScreen>().checkerChanged());
			source = Add<AudioSource>("Music", null, typeof(musicVolume));
		});
		Application.LoadLevel("main");
		Engine.Step();
		Engine.Step();
		// On a first run, with nothing saved, loadSettings turns music, effects and full screen on
		// and shows all three toggles checked.
		Assert.True(Screen.fullScreen && Vars.fxsound && Vars.musicOn);
		Assert.True(music.isOn && fx.isOn && screen.isOn);

		music.isOn = false;
		fx.isOn = false;
		screen.isOn = false;
		Engine.Step();
		Assert.False(source.enabled);
		Assert.False(Screen.fullScreen);
		Assert.False(PlayerPrefsX.GetBool("fxsound"));

		// After statics are cleared and the scene is reloaded, all three settings come back off,
		// so each toggle change was saved.
		ResetStatics();
		Application.LoadLevel("main");
		Engine.Step();
		Engine.Step();
		Assert.False(Vars.musicOn || Vars.fxsound || Screen.fullScreen);
		Assert.False(music.isOn || fx.isOn || screen.isOn);
	}

	[Fact]
	public void OptionsOpenAndPauseOnlyWhereTheyMayAndBackResumes()
	{
		var camera = MainCamera(typeof(FlareLayer));
		var options = Obj("PanelOptions");
		var back = Add<panelOptionsBackBtn>("ButtonBack", options);
		var ingame = Scripted<btnOptionsIngame>("ButtonOptionsIngame");
		ingame.panelOptions = options;
		ingame.gameField.SetActive(false);
		Engine.Step();

		// Opening in-game options is refused while the game field is inactive.
		back.backBtn();
		ingame.showPanel();
		Assert.False(options.activeSelf);
		ingame.gameField.SetActive(true);
		// With the field active, the panel opens, pauses time and switches off the camera's
		// FlareLayer; Back closes it and sets the time scale to 1.
		ingame.showPanel();
		Assert.True(options.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(camera.GetComponent<FlareLayer>().enabled);
		back.backBtn();
		Assert.False(options.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		var menu = Add<btnOptions>("ButtonOptions");
		menu.panelOptions = options;
		// The menu and mini-game options buttons also open the panel and pause time.
		menu.showPanel();
		Assert.True(options.activeSelf && Time.timeScale == 0f);
		back.backBtn();
		var miniGame = Add<btnOptionsIngameMiniGame>("ButtonOptionsMiniGame");
		miniGame.panelOptions = options;
		miniGame.showPanel();
		Assert.True(options.activeSelf && Time.timeScale == 0f);
	}

	[Fact]
	public void SoundsGoOnceTheyHavePlayedOrAtOnceWhenEffectsAreOff()
	{
		foreach (var path in new[] { "Sounds/fx_play_over", "Sounds/fx_settings_over" })
		{
			// Substring(7) drops the "Sounds/" prefix, so each prefab is named like the clone the
			// test looks for.
			var sound = Obj(path.Substring(7), null, typeof(AudioSource), typeof(stop_fx));
			sound.GetComponent<AudioSource>().clip = new AudioClip { length = 1f };
			Engine.RegisterPrefab(path, sound);
		}
		Add<playBtn_over>("ButtonPlay").overMe();
		// With a 1 s clip, the hover sound's clone still exists at 0.9 s and is gone by 1.1 s.
		Engine.Run(0.9f);
		Assert.NotNull(GameObject.Find("fx_play_over(Clone)"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("fx_play_over(Clone)"));

		// With effects off, the clone is already gone after a single step.
		Vars.fxsound = false;
		Add<otherBtn_over>("ButtonOther").overMe();
		Engine.Step();
		Assert.Null(GameObject.Find("fx_settings_over(Clone)"));
	}

	[Fact]
	public void MusicFollowsTheMusicSetting()
	{
		GameObject camera = null;
		Engine.RegisterScene("main", () =>
		{
			camera = MainCamera();
			Add<MusicBase>("Music", null, typeof(AudioSource)).music = new[] { new AudioClip { length = 9f } };
		});
		Application.LoadLevel("main");
		Engine.Step();
		Engine.Step();
		// MusicBase ends up under the main camera and starts playing. It disables its source on
		// the next frame after musicOn is cleared.
		var source = MusicBase.Instance.GetComponent<AudioSource>();
		Assert.Same(camera.transform, source.transform.parent);
		Assert.True(source.isPlaying);
		Vars.musicOn = false;
		Engine.Step();
		Assert.False(source.enabled);
	}

	[Fact]
	public void WindowKeepsItsAspectWhenNotFullScreen()
	{
		PlayerPrefsX.SetBool("fullscreen", false);
		Add<WindowModeLimits>("Window");
		Engine.Step();
		// Drags to 1366 wide, 900 high, 500 high (floor 624) and 800 wide (floor 1024): each settles and stays.
		foreach (var (wide, drag, size) in new[] { (true, 1366, (1366, 768)), (false, 900, (1600, 900)), (false, 500, (1109, 624)), (true, 800, (1024, 576)) })
		{
			// Each tuple gives which side is dragged, the dragged size and the expected settled
			// size. For example, height 500 rises to the 624 floor and the width follows as 624 *
			// 1920 / 1080 ≈ 1109. Five frames per drag show the size stays put.
			if (wide) Screen.width = drag; else Screen.height = drag;
			for (int frame = 0; frame < 5; frame++)
			{
				Engine.Step();
				Assert.Equal(size, (Screen.width, Screen.height));
				Assert.InRange(Screen.width * 1080f / 1920 - Screen.height, -1f, 1f);
			}
		}

		// Turning full screen on gives the full 1920 by 1080.
		PlayerPrefsX.SetBool("fullscreen", true);
		Engine.Step();
		Assert.True(Screen.fullScreen);
		Assert.Equal((1920, 1080), (Screen.width, Screen.height));
	}

	[Fact]
	public void TextsShowThePlayersLanguage()
	{
		Add<localization>("Localization");
		var help = Add<Text>("TextHelp", null, typeof(helpText));
		var option = Add<Text>("TextOptions", null, typeof(optionPanelOption));
		var sound = Add<Text>("TextMusic", null, typeof(optionPanelSound));
		var fx = Add<Text>("TextFx", null, typeof(optionPanelFX));
		var key = Add<Text>("txtGameOver", null, typeof(setLok));
		var level = Add<Text>("TextLevel", null, typeof(finishLevelTxt));
		var picture = Scripted<setLokTexture>("ImageTitle", null, typeof(Image));
		Vars.finishedLevel = 3;
		Engine.Step();
		Assert.StartsWith("Match three", help.text);
		// With finishedLevel 3, finishLevelTxt builds "Level 3". The other texts come from their
		// localisation keys.
		Assert.Equal(new[] { "Options", "Music", "Sound effects", "Game Over", "Level 3" }, new[] { option.text, sound.text, fx.text, key.text, level.text });
		Assert.Same(picture.myLangTexture[Vars.language], picture.GetComponent<Image>().sprite);
		// An unknown key reads as an empty string.
		Assert.Equal("", Vars.read_lok("NoSuchKey"));
	}

	[Fact]
	public void StarThresholdsAreReadAtStartAndTheYKeySavesThemSoTheyLoadBack()
	{
		var vars = StartVars();
		Engine.Step();
		// At start, level 77 is expected to have thresholds of 300, 500 and 600 for its three
		// stars.
		Assert.Equal(new[] { 300, 500, 600 }, new[] { Vars.cPlayerLvlScores[0, 77], Vars.cPlayerLvlScores[1, 77], Vars.cPlayerLvlScores[2, 77] });

		vars.starsScore = new[] { new Vector3(0f, 0f, 0f), new Vector3(100f, 200f, 400f) };
		// The Y key saves starsScore as levelStarsScore.xml under dataPath. The test copies that
		// file over the Resources one and reloads, so level 1 takes the second vector's 100, 200
		// and 400.
		Engine.ReleaseKey(KeyCode.Y);
		Engine.Step();
		var resource = Path.Combine(Application.dataPath, "Resources", "levelStarsScore.xml");
		var shipped = File.ReadAllText(resource);
		try
		{
			File.Copy(Path.Combine(Application.dataPath, "levelStarsScore.xml"), resource, true);
			Engine.RegisterScene("main", () => StartVars());
			Application.LoadLevel("main");
			Engine.Step();
			Engine.Step();
			Assert.Equal(new[] { 100, 200, 400 }, new[] { Vars.cPlayerLvlScores[0, 1], Vars.cPlayerLvlScores[1, 1], Vars.cPlayerLvlScores[2, 1] });
		}
		finally { File.WriteAllText(resource, shipped); }
	}

	[Fact]
	public void LevelOverviewListsReachedLevelsWithStarsAndReplaysOne()
	{
		Players("Mila");
		Vars.playerScores_1[1] = 650;
		Vars.playerScores_1[2] = 320;
		PlayerPrefsX.SetIntArray("playerScores_1", Vars.playerScores_1);
		// Statics are cleared so the overview builds its rows from the saved scores for levels 1
		// and 2.
		ResetStatics();
		StartVars();
		Add<localization>("Localization");
		Add<GUIEvents>("Canvas");
		var overview = Overview();
		Engine.Step();
		Engine.Step();

		var rows = overview.panelListObj.GetComponentsInChildren<lvlOverviewButton>();
		// Only the two levels with scores get rows. Level 2's 320 lights one star and level 1's
		// 650 lights all three.
		Assert.Equal(2, rows.Length);
		var row = rows[1].transform.parent;
		Assert.Equal("2. Level", row.Find("Text_lvlNo").GetComponent<Text>().text);
		Assert.Equal("320", row.Find("TextScore").GetComponent<Text>().text);
		Assert.Equal(new[] { true, false, false }, new[] { "Star1", "Star2", "Star3" }.Select(s => row.Find(s).GetComponent<Image>().enabled));
		Assert.True(rows[0].transform.parent.Find("Star3").GetComponent<Image>().enabled);

		// Replaying row 2 stores 2 as the level and loads "game".
		rows[1].clickMe();
		Engine.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("MyLevel1"));
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void CustomLevelJumpsToALevelFromOneTo77()
	{
		Players("Mila");
		var panel = Obj("PanelCustomLevel");
		var input = Add<InputField>("InputLevel", panel);
		var ok = Add<cLevelOKbtn>("ButtonOk", panel);
		ok.cLvlIF = input;
		Add<panelCustomLevel>("Canvas").panelCLevel = panel;
		Engine.Step();
		Assert.False(panel.activeSelf);

		panel.SetActive(true);
		// An empty entry, 0 and 78 are all refused, leaving the panel open and the level at 1.
		foreach (var refused in new[] { "", "0", "78" })
		{
			input.text = refused;
			ok.clickMe();
		}
		Assert.True(panel.activeSelf);
		Assert.Equal(1, Vars.finishedLevel);
		input.text = "5";
		ok.clickMe();
		Assert.False(panel.activeSelf);
		// Level 5 is accepted. The asserts expect levels 1 to 4 to be marked 1 in tempScoreArr,
		// while index 0 and level 5 stay 0.
		Assert.Equal(5, PlayerPrefs.GetInt("MyLevel1"));
		Assert.Equal(new[] { 0, 1, 1, 1, 1, 0 }, Vars.tempScoreArr.Take(6));
	}
}
