/*
 * Walks each story dialog through its clicks, animation events and timed waits, checking which
 * figures and texts are shown and which scene loads next. Dialogs come from Scripted, so every
 * GameObject field is a fresh object, and each gets a CanvasMask whose top animator speed shows
 * the mask animation. Some tests register a scene, build the dialog in its setup and load it, so
 * loadedLevelName keeps the dialog's own scene until the timed exit. Otherwise the previous test
 * step's scene name serves as the marker that nothing has loaded yet.
 */
using UnityEngine;
using Xunit;

/// <summary>The story dialogs.</summary>
public class StoryTests : World
{
	[Fact]
	public void FirstDialogClicksThroughToTheMemoryGame()
	{
		// The dialog is built when the dialog scene loads, and two steps run before anything is
		// checked.
		d1 dialog = null;
		Engine.RegisterScene("dialog", () =>
		{
			dialog = Scripted<d1>("ButtonD1");
			dialog.canvasMask = Mask().gameObject;
		});
		Application.LoadLevel("dialog");
		Engine.Step();
		Engine.Step();
		// The mask's top animator runs at speed 1 at first and slows to 0.66 after the last click.
		// The next scene loads between 0.9 and 1 s later.
		var top = dialog.canvasMask.GetComponent<mskControlFirstTime>().ImageTop.GetComponent<Animator>();
		Assert.Equal(1f, top.speed);
		Assert.False(dialog.Text22A.activeSelf);

		dialog.clickme();
		Assert.True(dialog.Text22A.activeSelf);
		Assert.False(dialog.Text21.activeSelf);
		dialog.clickme();
		Assert.True(dialog.ImageBalon.activeSelf && dialog.Text2b.activeSelf);
		dialog.clickme();
		Engine.Step();
		Assert.Equal(0.66f, top.speed);
		Engine.Run(0.9f);
		Assert.Equal("dialog", Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("game11", Application.loadedLevelName);
	}

	[Fact]
	public void DialogsExitByThemselvesAfterTheirWaitOrAtOnceOnTheLastClick()
	{
		// After two clicks the first dialog leaves on its own, loading game11 between 15.9 and
		// 16.1 s.
		var first = Scripted<d1>("ButtonD1");
		first.canvasMask = Mask().gameObject;
		Engine.Step();
		first.clickme();
		first.clickme();
		Engine.Run(15.9f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("game11", Application.loadedLevelName);

		// The second dialog shows deda on its first click, and its second click reaches game33
		// within a second.
		var second = Scripted<d2>("ButtonD2");
		second.canvasMask = Mask().gameObject;
		Engine.Step();
		second.clickme();
		Assert.True(second.deda.activeSelf);
		second.clickme();
		Engine.Run(1f);
		Assert.Equal("game33", Application.loadedLevelName);

		// The third dialog shows back2 after one click and loads game44 between 5.4 and 5.6 s.
		var third = Scripted<d3>("ButtonD3");
		third.canvasMask = Mask().gameObject;
		Engine.Step();
		third.clickme();
		Assert.True(third.back2.activeSelf);
		Engine.Run(5.4f);
		Assert.Equal("game33", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("game44", Application.loadedLevelName);
	}

	[Fact]
	public void FourthDialogStepsThroughItsPhasesWithTheSpiritEvents()
	{
		var dialog = Scripted<d4>("ButtonD1");
		dialog.canvasMask = Mask().gameObject;
		var events = Add<dialogEvents>("Animation");
		Engine.Step();
		// A click shows the ghost, and event f1 shows the big ghost. f2 hides both, then the girl
		// with Text4a and the man with Text4b appear on timers.
		dialog.clickme();
		Assert.True(dialog.ghost.activeSelf);
		events.f1();
		Assert.True(dialog.ghostBig.activeSelf);

		Engine.Run(1f);
		events.f2();
		Assert.False(dialog.ghost.activeSelf || dialog.ghostBig.activeSelf);
		Engine.Run(1.1f);
		Assert.True(dialog.girl.activeSelf && dialog.Text4a.activeSelf);
		Engine.Run(2f);
		Assert.True(dialog.man.activeSelf && dialog.Text4b.activeSelf);
		dialog.clickme();
		Assert.True(dialog.Text4c.activeSelf);
		Assert.False(dialog.Text4b.activeSelf);
		// A click right after the previous one is ignored: Text4d only appears on a click after
		// 1.1 s more. Game55 follows about 4.1 s later.
		dialog.clickme();
		Assert.False(dialog.Text4d.activeSelf);
		Engine.Run(1.1f);
		dialog.clickme();
		Assert.True(dialog.Text4d.activeSelf);
		Engine.Run(4.1f);
		Assert.Equal("game55", Application.loadedLevelName);
	}

	[Fact]
	public void FifthDialogSkipsAheadOnClicksAndItsSpiritEventLeadsOn()
	{
		d5 dialog = null;
		Engine.RegisterScene("dialog66", () =>
		{
			dialog = Scripted<d5>("ButtonD5");
			dialog.canvasMask = Mask().gameObject;
			Add<dialogEvents>("Animation");
		});
		Application.LoadLevel("dialog66");
		Engine.Step();
		Engine.Step();
		// Each click skips ahead: first to the man with Text4b, then to the blue ghost after a
		// second. Event f2 hides the ghost, and game66 loads about 2 s later.
		Assert.False(dialog.man.activeSelf);
		dialog.clickme();
		Engine.Step();
		Assert.True(dialog.man.activeSelf && dialog.Text4b.activeSelf);
		dialog.clickme();
		Engine.Step();
		Assert.False(dialog.man.activeSelf || dialog.ghostBlue.activeSelf);
		Engine.Run(1f);
		Assert.True(dialog.ghostBlue.activeSelf);

		GameObject.Find("Animation").GetComponent<dialogEvents>().f2();
		Assert.False(dialog.ghostBlue.activeSelf);
		Engine.Run(2.1f);
		Assert.Equal("game66", Application.loadedLevelName);
	}

	[Fact]
	public void SixthDialogShowsStonesOneByOneAndFinishesByItself()
	{
		var dialog = Scripted<d6>("ButtonD6");
		dialog.canvasMask = Mask().gameObject;
		// Runs with no clicks in 0.05 s steps. The man and Text6b appear by 4.1 s. By 20.2 s the
		// first of the nine stones Scripted made is shown but not the ninth. By 23.2 s the ninth
		// stone and the first glow are shown.
		Engine.Run(4.1f, 0.05f);
		Assert.True(dialog.man.activeSelf && dialog.Text6b.activeSelf);
		Engine.Run(16.1f, 0.05f);
		Assert.False(dialog.man.activeSelf);
		Assert.True(dialog.kamenje[0].activeSelf);
		Assert.False(dialog.kamenje[8].activeSelf);
		Engine.Run(3f, 0.05f);
		Assert.True(dialog.kamenje[8].activeSelf && dialog.sjaj[0].activeSelf);
		// The mouth is shown by 29.8 s, and game77 loads within the next 0.5 s.
		Engine.Run(6.6f, 0.05f);
		Assert.True(dialog.mouth.activeSelf);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.5f, 0.05f);
		Assert.Equal("game77", Application.loadedLevelName);
	}

	[Fact]
	public void StoryEndingCountsTheChapterOnceAndReturnsToTheMenu()
	{
		// The ending at level 78, chapter 6: the first click swaps t1 for t2. After three clicks
		// the menu loads, MyLevel1 is back to 1 and FinishedChapter is 7.
		Players("Mila");
		Vars.finishedLevel = 78;
		Vars.finishedChapter = 6;
		var ending = Scripted<dFinish>("ButtonFinish");
		ending.canvasMask = Mask().gameObject;
		Engine.Step();
		ending.clickme();
		Assert.True(ending.t2.activeSelf);
		Assert.False(ending.t1.activeSelf);
		ending.clickme();
		ending.clickme();
		Engine.Run(1f);
		Assert.Equal("main", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("MyLevel1"));
		Assert.Equal(7, PlayerPrefs.GetInt("FinishedChapter"));

		// The demo's end button loads the menu.
		Application.LoadLevel("end_demo");
		Engine.Step();
		Add<endDemo>("ButtonEnd").clickme();
		Engine.Step();
		Assert.Equal("main", Application.loadedLevelName);
	}
}
