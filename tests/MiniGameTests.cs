/*
 * Drives each of the seven mini-games through its clicks and checks the score, lives, win and
 * finished panels, per-player saved scores and the scene loaded afterwards. Each test builds its
 * objects with World's helpers, steps the engine once, then calls the scripts' click handlers
 * directly and uses Engine.Run to get past delayed panels and scene loads. Stones and Memory build
 * the stone grid for the two matching games. MatchAll clears that grid pair by pair. Vars,
 * PlayerPrefs and the game statics are shared, so World's constructor resets the engine and
 * statics before every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The seven mini-games.</summary>
public class MiniGameTests : World
{
	/// <summary>
	/// Builds count stone buttons, each with an Image and the given state component, whose click
	/// calls click with the stone's index.
	/// </summary>
	static List<Button> Stones(int count, Type state, Action<int> click)
	{
		var stones = new List<Button>();
		for (int i = 0; i < count; i++)
		{
			// Copies the loop variable so each listener keeps its own index; capturing i itself
			// would hand count to every callback.
			int id = i;
			var stone = Add<Button>("Stone" + i, null, typeof(Image), state);
			stone.onClick.AddListener(() => click(id));
			stones.Add(stone);
		}
		return stones;
	}

	/// <summary>
	/// A memory game with twelve stones whose clicks go to UpdateClick. The Text, the OK button
	/// with its mask and the PanelWin added here are the parts the tests below read or press.
	/// </summary>
	static MemoryGame Memory(int lives)
	{
		var game = Scripted<MemoryGame>("Base", null, typeof(AudioSource));
		game.lives = lives;
		game.scoreObj.AddComponent<Text>();
		game.btnOk.AddComponent<FinishedBtnOk>().canvasMask = Mask().gameObject;
		game.panelWin.AddComponent<PanelWin>();
		game.stones = Stones(12, typeof(StoneStates), game.UpdateClick);
		return game;
	}

	/// <summary>
	/// Treats stones that share a disabled sprite as one pair and clicks each pair back to back.
	/// Groups come out in order of first appearance, so twelve stones give six groups clicked in
	/// turn.
	/// </summary>
	static void MatchAll(List<Button> stones)
	{
		foreach (var pair in stones.GroupBy(s => s.spriteState.disabledSprite))
			foreach (var stone in pair) stone.onClick.Invoke();
	}

	/// <summary>
	/// GameObject.Find returns null for a destroyed or missing object, so calling this on a removed
	/// item throws instead of returning null.
	/// </summary>
	static T Item<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	[Fact]
	public void MemoryGameWinSavesTheBestScoreForThePlayerWhoPlayedAndLeadsOn()
	{
		// Twelve stones make six pairs, and clearing them all scores 600 and leaves every stone in
		// state 2.
		FirstOfTwoPlays(11);
		var game = Memory(10);
		Engine.Step();
		MatchAll(game.stones);
		Assert.Equal("600", game.scoreObj.GetComponent<Text>().text);
		Assert.All(game.stones, s => Assert.Equal(2, s.GetComponent<StoneStates>().myState));
		// The win panel comes after a delay: still hidden 0.7 s after the last match, shown by 0.9
		// s.
		Engine.Run(0.7f);
		Assert.False(game.panelWin.activeSelf);
		Engine.Run(0.2f);
		Assert.True(game.panelWin.activeSelf);
		Assert.True(Vars.extraLife);
		AssertWinSavedForFirstPlayer(11, 600);

		// The win button moves on from level 11: MyLevel1 becomes 12, FinishedChapter 1, and the
		// game scene loads.
		game.panelWin.GetComponent<PanelWin>().g1PanelWin();
		Engine.Step();
		Assert.Equal(12, PlayerPrefs.GetInt("MyLevel1"));
		Assert.Equal(1, PlayerPrefs.GetInt("FinishedChapter"));
		Assert.Equal("game", Application.loadedLevelName);
	}

	[Fact]
	public void MemoryGameMissCostsALifeAndTheLastChapterLifeLeadsBackToTheChapterStart()
	{
		// One player on level 7 with one chapter life, and two lives inside the game.
		Players("Mila");
		Vars.finishedLevel = 7;
		Vars.currLives = 1;
		var game = Memory(2);
		Engine.Step();
		var pairs = game.stones.GroupBy(s => s.spriteState.disabledSprite).ToList();
		// Pair 0 matches, then stones of pairs 1 and 2 miss, dropping the game's lives from 2 to
		// "x1".
		pairs[0].First().onClick.Invoke();
		pairs[0].Last().onClick.Invoke();
		pairs[1].First().onClick.Invoke();
		pairs[2].First().onClick.Invoke();
		Assert.Equal("x1", game.livesText.text);
		Assert.Equal("0", game.scoreObj.GetComponent<Text>().text);
		// A third click first turns the missed pair face down again: pair 1's stone shows
		// imageHidden and pair 2's is back in state 0.
		pairs[3].First().onClick.Invoke();
		Assert.Same(game.imageHidden, pairs[1].First().image.sprite);
		Assert.Equal(0, pairs[2].First().GetComponent<StoneStates>().myState);

		// Pairs 3 and 4 miss as well, using the last game life and opening the finished panel with
		// the game-over text. The OK button is not in win mode.
		pairs[4].First().onClick.Invoke();
		Assert.Equal("0", game.scoreObj.GetComponent<Text>().text);
		Assert.True(game.panelFinished.activeSelf);
		Assert.Equal("txtGameOver", game.txtFinish.name);
		var ok = game.btnOk.GetComponent<FinishedBtnOk>();
		Assert.False(ok.win);
		// OK loads the menu between 0.64 and 0.68 s. From level 7 the player goes back to level 1,
		// and Vars.currLives is refilled from 1 to 5.
		ok.clickMe();
		Engine.Run(0.64f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.04f);
		Assert.Equal("main", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("MyLevel1"));
		Assert.Equal(5, Vars.currLives);
	}

	[Fact]
	public void ContinueOutsideTheMapFinishesTheMemoryGameAndHidesItsScreen()
	{
		// With only the PanelFinish screen and its continue button present, continue still opens
		// the memory game's win panel. The screen is hidden within a second.
		var game = Memory(10);
		var screen = Obj("PanelFinish");
		var next = Add<btnContinue>("ButtonContinue", Obj("Buttons", screen));
		Engine.Step();
		next.clickMe();
		Assert.True(game.panelWin.activeSelf);
		Engine.Run(1f);
		Assert.False(screen.activeSelf);
	}

	[Fact]
	public void Game22TappedInOrderSavesTheWinForThePlayerWhoPlayed()
	{
		// Scripted gives task nine sprites. After tapping item0 to item5 in order, the last item
		// is gone, the effect clone exists, the score is 600 and the target shows task[6].
		FirstOfTwoPlays(22);
		var game = Scripted<Game22Logic>("Base");
		for (int i = 0; i < 6; i++) Add<itemCLick>("item" + i);
		Engine.Step();
		for (int i = 0; i < 6; i++) Item<itemCLick>("item" + i).clickMe();
		Engine.Step();
		Assert.Null(GameObject.Find("item5"));
		Assert.NotNull(GameObject.Find("game22fx(Clone)"));
		Assert.Equal("600", game.scoreText.text);
		Assert.Same(game.task[6], game.taskTarget.sprite);
		Assert.True(game.panelWin.activeSelf);
		Assert.True(Vars.extraLife);
		AssertWinSavedForFirstPlayer(22, 600);
	}

	[Fact]
	public void Game22WrongTapsCostMovesAndTheLastMoveCostsALifeAndReplays()
	{
		// startMoves is a static read when the game starts, so it is set before Scripted. Game22
		// is registered with an empty setup so the replay has a scene to load.
		Players("Mila");
		Vars.currLives = 2;
		Game22Logic.startMoves = 2;
		Engine.RegisterScene("game22", () => { });
		var game = Scripted<Game22Logic>("Base");
		var ok = game.btnOk.AddComponent<FinishedBtn22Ok>();
		ok.canvasMask = Mask().gameObject;
		Add<itemCLick>("item3");
		var back = Add<backClick>("Background");
		back.basePanel = game.gameObject;
		Engine.Step();

		// Only item3 exists, and tapping it is a wrong tap: moves drop from 2 to 1 and the item
		// stays.
		Item<itemCLick>("item3").clickMe();
		Assert.Equal(1, Game22Logic.moves);
		Assert.NotNull(GameObject.Find("item3"));
		// A background tap spends the last move, which costs a chapter life (2 to 1). The panel
		// shows txtFinish rather than game over, and OK reloads game22.
		back.clickMe();
		Assert.Equal(1, Vars.currLives);
		Assert.True(game.panelFinished.activeSelf);
		Assert.Equal("txtFinish", game.txtFinish.name);
		Assert.False(ok.win);
		ok.clickMe();
		Engine.Run(0.7f);
		Assert.Equal("game22", Application.loadedLevelName);
	}

	[Fact]
	public void Game33CollectsEveryTappedItemAndSavesTheWinForThePlayerWhoPlayed()
	{
		// A background tap costs a move, leaving 9.
		FirstOfTwoPlays(33);
		var game = Scripted<Game33Logic>("Base");
		var items = Enumerable.Range(0, 6).Select(i => Add<itemCLick33>("item" + i)).ToList();
		Add<backClick33>("Background").basePanel = game.gameObject;
		Engine.Step();
		Item<backClick33>("Background").clickMe();
		Assert.Equal(9, Game33Logic.moves);
		// Item0 is kept for last so the win is seen to wait for the sixth collection.
		foreach (var item in items.Skip(1)) item.clickMe();
		Engine.Step();
		Assert.Null(GameObject.Find("item1"));
		Assert.Equal(0.4f, game.task[4].color.a);
		Assert.Equal(1f, game.task[5].color.a);
		Assert.False(game.panelWin.activeSelf);
		items[0].clickMe();
		Assert.True(game.panelWin.activeSelf);
		AssertWinSavedForFirstPlayer(33, 600);
	}

	[Fact]
	public void Game44CollectsBothItemsOfAPairAndSavesTheWinForThePlayerWhoPlayed()
	{
		// Items come as nine pairs named item_01n and item_02n for n from 0 to 8.
		FirstOfTwoPlays(44);
		var game = Scripted<Game44Logic>("Base");
		Add<localization>("Localization");
		for (int n = 0; n < 9; n++)
		{
			Add<itemCLick44>("item_01" + n);
			Add<itemCLick44>("item_02" + n);
		}
		Engine.Step();
		Assert.Equal("9 pairs left", game.taskText.text);
		// Tapping one item also removes its partner, so the text drops from 9 to 8 pairs. The
		// other eight pairs are then cleared through their second items, scoring 900.
		Item<itemCLick44>("item_010").clickMe();
		Engine.Step();
		Assert.Null(GameObject.Find("item_020"));
		Assert.Equal("8 pairs left", game.taskText.text);
		for (int n = 1; n < 9; n++) Item<itemCLick44>("item_02" + n).clickMe();
		Assert.True(game.panelWin.activeSelf);
		AssertWinSavedForFirstPlayer(44, 900);
	}

	[Fact]
	public void Game55TakesOnlyTheShownItemAndSavesTheWinForThePlayerWhoPlayed()
	{
		// With task[0] shown, tapping item1 is wrong and costs a move (9 left). Item1 stays,
		// because the loop that follows finds it again.
		FirstOfTwoPlays(55);
		var game = Scripted<Game55Logic>("Base");
		for (int i = 0; i < 7; i++) Add<itemCLick55>("item" + i);
		Engine.Step();
		Assert.Same(game.task[0], game.taskTarget.sprite);
		Item<itemCLick55>("item1").clickMe();
		Assert.Equal(9, Game55Logic.moves);
		// Tapped in order, each item matches the target when its turn comes. The target ends on
		// task[7] and seven items score 700.
		for (int i = 0; i < 7; i++) Item<itemCLick55>("item" + i).clickMe();
		Engine.Step();
		Assert.Same(game.task[7], game.taskTarget.sprite);
		Assert.True(game.panelWin.activeSelf);
		AssertWinSavedForFirstPlayer(55, 700);
	}

	[Fact]
	public void Game55LastWrongTapSaysGameOverAndSendsBackToTheChapterStart()
	{
		// One chapter life and one move, so a single wrong tap on item4 ends the game.
		Players("Mila");
		Vars.finishedLevel = 57;
		Vars.currLives = 1;
		Game55Logic.startMoves = 1;
		var game = Scripted<Game55Logic>("Base");
		// Scripted makes txtFinish a bare object, so it needs a Text before the game writes "Game
		// Over".
		game.txtFinish.AddComponent<Text>();
		var ok = game.btnOk.AddComponent<FinishedBtn55Ok>();
		ok.canvasMask = Mask().gameObject;
		Add<itemCLick55>("item4");
		Engine.Step();

		Item<itemCLick55>("item4").clickMe();
		Assert.True(game.panelFinished.activeSelf);
		Assert.Equal("Game Over", game.txtFinish.GetComponent<Text>().text);
		Assert.False(ok.win);
		// OK from level 57 loads the menu, sends the player back to level 55 and refills lives to
		// 5.
		ok.clickMe();
		Engine.Run(0.7f);
		Assert.Equal("main", Application.loadedLevelName);
		Assert.Equal(55, PlayerPrefs.GetInt("MyLevel1"));
		Assert.Equal(5, Vars.currLives);
	}

	[Fact]
	public void Game66CountsAnyItemAndSavesTheWinForThePlayerWhoPlayed()
	{
		FirstOfTwoPlays(66);
		var game = Scripted<Game66Logic>("Base");
		var ok = game.btnOk.AddComponent<FinishedBtn66Ok>();
		ok.canvasMask = Mask().gameObject;
		var items = Enumerable.Range(0, 6).Select(i => Add<itemCLick66>("item" + i)).ToList();
		Engine.Step();
		// Any item counts: five taps leave no win, and the sixth brings it, scoring 600.
		foreach (var item in items.Take(5)) item.clickMe();
		Assert.False(game.panelWin.activeSelf);
		items[5].clickMe();
		Assert.True(game.panelWin.activeSelf);
		AssertWinSavedForFirstPlayer(66, 600);

		// OK moves from level 66 to 67 and loads the game scene.
		ok.clickMe();
		Engine.Run(0.7f);
		Assert.Equal("game", Application.loadedLevelName);
		Assert.Equal(67, PlayerPrefs.GetInt("MyLevel1"));
	}

	[Fact]
	public void Game77WinSavesForThePlayerWhoPlayedAndLeadsToTheEnding()
	{
		// Sixteen stones make eight pairs, and clearing them gives LevelManager.Score 800. The
		// CanvasMask is created without being assigned to anything.
		FirstOfTwoPlays(77);
		var game = Scripted<Game77>("Base", null, typeof(AudioSource));
		game.scoreObj.AddComponent<Text>();
		game.panelWin.AddComponent<PanelWin>();
		Mask();
		game.stones = Stones(16, typeof(StoneStates77), game.UpdateClick);
		Engine.Step();
		MatchAll(game.stones);
		Assert.Equal(800, LevelManager.Score);
		Engine.Run(0.9f);
		Assert.True(game.panelWin.activeSelf);
		AssertWinSavedForFirstPlayer(77, 800);

		// At level 77 the win button loads dialogFinish and leaves PanelWin.finalWin false.
		game.panelWin.GetComponent<PanelWin>().g1PanelWin();
		Engine.Step();
		Assert.Equal("dialogFinish", Application.loadedLevelName);
		Assert.False(PanelWin.finalWin);
	}

	[Fact]
	public void FinishedBtnOk77WinLeadsToTheEnding()
	{
		// Pressed on its own at level 77, this OK loads dialogFinish and sets MyLevel1 to 78.
		Players("Mila");
		Vars.finishedLevel = 77;
		var ok = Add<FinishedBtnOk77>("ButtonOk");
		ok.canvasMask = Mask().gameObject;
		ok.clickMe();
		Engine.Run(0.7f);
		Assert.Equal("dialogFinish", Application.loadedLevelName);
		Assert.Equal(78, PlayerPrefs.GetInt("MyLevel1"));
	}
}
