/*
 * Checks the screens and helpers outside the mini-games: splash timing, the exit, help and pause
 * dialogs and their effect on Time.timeScale, loading scenes by build index, the server-based play
 * check and two particle scripts. Tests build only the objects a script needs, step the engine,
 * call its handlers directly, then check active flags, the time scale and
 * Application.loadedLevelName. PlayAfterAnswer runs a real HTTP listener on localhost port 80 and
 * watches console output to tell when the check has finished.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Splash screens, pause, help and exit dialogs, the play permission check and particles.</summary>
public class OtherTests : World
{
	[Fact]
	public void SplashShowsItsPictureAndLeadsToTheMenuAfterFiveSeconds()
	{
		// The splash shows a 1920 by 1080 picture and loads the menu between 4.8 and 5.1 s.
		var splash = Add<splashScript>("Splash", null, typeof(Image));
		Engine.Step();
		var picture = splash.GetComponent<Image>().sprite;
		Assert.Equal((1920, 1080), (picture.texture.width, picture.texture.height));
		Engine.Run(4.8f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.3f);
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void SplashClickGoesOnAtOnceAndTheSecondSplashLeadsToItsNextScene()
	{
		// With splashNo 2, a click loads splash_2 at once. The second splash then loads its
		// nextLevel after 5 s.
		Vars.splashNo = 2;
		var splash = Add<splashScript>("Splash", null, typeof(Image));
		Engine.Step();
		splash.clickMe();
		Engine.Step();
		Assert.Equal("splash_2", Application.loadedLevelName);

		var second = Add<splashScript2>("Splash2", null, typeof(Image));
		second.nextLevel = "main";
		Engine.Step();
		Assert.Equal(1920, second.GetComponent<Image>().sprite.texture.width);
		Engine.Run(5f);
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void ExitDialogPausesAndCancelResumesOrYesGoesToTheMenu()
	{
		var panel = Obj("PanelExit");
		panel.SetActive(false);
		var cancel = Add<panelExitCancel>("ButtonCancel", panel);
		var yes = Add<panelExitYes>("ButtonYes", panel);
		var back = Add<backBtnExitgame>("ButtonBack");
		back.panelExit = panel;
		Engine.Step();

		// Opening the exit panel pauses time, and cancel hides it and resumes. Yes also restores
		// the time scale before loading the menu.
		back.backBtn();
		Assert.True(panel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		cancel.cancelMe();
		Assert.False(panel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		back.backBtn();
		yes.clickMe();
		Engine.Step();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("main", Application.loadedLevelName);
	}

	[Fact]
	public void InGameBackOpensOnlyDuringPlayAndQuittingStopsTheGame()
	{
		// The in-game back button does nothing while gameField is inactive. Once gameField is
		// active, it opens the exit panel and freezes time.
		var ingame = Scripted<backBtnIngame>("ButtonBackIngame");
		ingame.gameField.SetActive(false);
		ingame.panelExit.SetActive(false);
		ingame.backBtn();
		Assert.False(ingame.panelExit.activeSelf);
		ingame.gameField.SetActive(true);
		ingame.backBtn();
		Assert.True(ingame.panelExit.activeSelf && Time.timeScale == 0f);

		// The mini-game back button does nothing before any scene is loaded and opens the exit
		// panel once game33 is loaded.
		var miniGame = Scripted<backBtnIngameMiniGame>("ButtonBackMiniGame");
		miniGame.panelExit.SetActive(false);
		miniGame.backBtn();
		Assert.False(miniGame.panelExit.activeSelf);
		Application.LoadLevel("game33");
		Engine.Step();
		miniGame = Scripted<backBtnIngameMiniGame>("ButtonBackMiniGame");
		miniGame.backBtn();
		Assert.True(miniGame.panelExit.activeSelf);

		// Quitting from the exit panel also writes PlayerPrefs.json next to the test binaries.
		PlayerPrefs.SetInt("cPlayer", 1);
		Add<panelExitGameYes>("ButtonYes").clickMe();
		Assert.True(Engine.Quitted);
		Assert.True(File.Exists(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json")));
		Engine.Reset();
		Add<Exit>("Exit").ExitGame();
		Assert.True(Engine.Quitted);
	}

	[Fact]
	public void HelpOpensAndClosesAndTheListButtonHidesItsPanel()
	{
		// Close hides help and sets the time scale back to 1 even when it was 0.
		var help = Scripted<btnHelp>("ButtonHelp");
		help.panelHelp.SetActive(false);
		var close = Add<panelHelpExitBtn>("ButtonClose", help.panelHelp);
		help.clickMe();
		Assert.True(help.panelHelp.activeSelf);
		Time.timeScale = 0f;
		close.clickMe();
		Assert.False(help.panelHelp.activeSelf);
		Assert.Equal(1f, Time.timeScale);

		var list = Obj("PanelList");
		Add<btnExitList>("ButtonExit", list).clickMe();
		Assert.False(list.activeSelf);
	}

	[Fact]
	public void ApplicationPauseFreezesTimeUntilUnPauseAndScenesLoadByIndex()
	{
		// A false pause message changes nothing. A true one freezes time and shows btn and img,
		// and UnPause resumes time and hides btn.
		var paused = Scripted<AppPaused>("AppPaused");
		paused.btn.SetActive(false);
		Engine.Step();
		paused.gameObject.SendMessage("OnApplicationPause", false);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(paused.btn.activeSelf);
		paused.gameObject.SendMessage("OnApplicationPause", true);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(paused.btn.activeSelf && paused.img.activeSelf);
		paused.UnPause();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(paused.btn.activeSelf);

		// Build index 2 is the third name in the build order, so "game" loads.
		Engine.BuildOrder.AddRange(new[] { "splash", "main", "game" });
		Add<LoadScene>("Loader").LoadSceneNumber(2);
		Engine.Step();
		Assert.Equal(("game", 2), (Application.loadedLevelName, Application.loadedLevel));
	}

	[Fact]
	public void PlayIsBarredWhenTheLocalServerAnswersMoreThanTwoCharacters()
	{
		// A six-character answer disables play. An empty answer leaves play pressable.
		Assert.False(PlayAfterAnswer("denied"));
		Assert.True(PlayAfterAnswer(""));
	}

	/// <summary>Serves one answer on localhost port 80 and tells whether play stays pressable.</summary>
	static bool PlayAfterAnswer(string answer)
	{
		// Resets here because the method runs twice in one test.
		Engine.Reset();
		// The permission check prints its request and error lines to the console, so the output is
		// captured to know when it is done. The original writer is restored in finally.
		var log = new StringWriter();
		var console = Console.Out;
		Console.SetOut(log);
		using var server = new HttpListener();
		server.Prefixes.Add("http://localhost:80/");
		server.Start();
		// Answers only the first request, with the given body, then closes the response.
		server.GetContextAsync().ContinueWith(t =>
		{
			t.Result.Response.OutputStream.Write(Encoding.UTF8.GetBytes(answer));
			t.Result.Response.Close();
		});
		try
		{
			var check = Scripted<permissionControl>("PermissionControl");
			var play = check.playBtn.AddComponent<Button>();
			// Steps at most 500 times, 10 ms apart (about five seconds), until both the request
			// line and an error line have appeared. The error line must be there.
			for (int i = 0; i < 500 && !(log.ToString().Contains("http://localhost/match3readXml.php WWW: ") && log.ToString().Contains("WWW Error: ")); i++)
			{
				Engine.Step();
				Thread.Sleep(10);
			}
			Assert.Contains("WWW Error: ", log.ToString());
			return play.interactable;
		}
		finally { Console.SetOut(console); }
	}

	[Fact]
	public void ParticlesFlyTowardsTheirTarget()
	{
		// The target sits under a Level, Canvas, Panel, Panel hierarchy at x 10.
		var target = Obj("ParticleTarget", Obj("Panel", Obj("Panel", Obj("Canvas", Obj("Level")))));
		target.transform.position = new Vector3(10f, 0f, 0f);
		var system = Add<ParticleSystem>("CollectParticle", null, typeof(ParticleTarget));
		system.maxParticles = 5;
		system.SetParticles(new ParticleSystem.Particle[2], 2);
		// Both particles start at the origin. After one 0.1 s step, particle 1 is at x 3 on its
		// way to the target, and the script's buffer matches maxParticles 5.
		Engine.Step(0.1f);
		var particles = new ParticleSystem.Particle[5];
		Assert.Equal(2, system.GetParticles(particles));
		Assert.Equal(3f, particles[1].position.x, 3);
		Assert.Equal(5, system.GetComponent<ParticleTarget>().p_particles.Length);
	}

	[Fact]
	public void ParticleSortingSetsItsOrderAndOnlyCollectParticleClonesGoAfterTwoSeconds()
	{
		// Starting from layer 4, the script sets the sorting layer to 0 and the order to its own
		// value, 7.
		var sorting = Add<ParticleSorting>("Fx", null, typeof(ParticleSystem), typeof(ParticleSystemRenderer));
		var renderer = sorting.GetComponent<Renderer>();
		renderer.sortingLayerID = 4;
		sorting.sortingOrder = 7;
		var prefab = Obj("CollectParticle", null, typeof(DestroyTimed));
		Engine.RegisterPrefab("GraphicFx/CollectParticle", prefab);
		UnityEngine.Object.Instantiate(prefab);
		Add<DestroyTimed>("Other");
		Engine.Step();
		Assert.Equal((0, 7), (renderer.sortingLayerID, renderer.sortingOrder));
		// DestroyTimed removes the CollectParticle clone between 1.9 and 2.1 s but leaves the
		// object named Other.
		Engine.Run(1.9f);
		Assert.NotNull(GameObject.Find("CollectParticle(Clone)"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("CollectParticle(Clone)"));
		Assert.NotNull(GameObject.Find("Other"));
	}
}
