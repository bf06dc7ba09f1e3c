using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new launch: the engine reset, the game's statics back to their first
/// values, and blank placeholders for the sound and effect prefabs the scripts load.
/// </summary>
public abstract class World
{
	static readonly string[] placeholders = {
		"Sounds/fx_button", "Sounds/fx_fail", "Sounds/fx_settings", "Sounds/fx_settings_over", "Sounds/fx_play_over",
		"Sounds/fx_levelComplete", "Sounds/fx_tutorial_in", "Sounds/fx_tutorial_out", "Sounds/g22_done", "Sounds/g22_fail",
		"Sounds/g22_lostLife", "Sounds/g22_winMiniGame", "GraphicFx/game22fx", "GraphicFx/extraLifefx" };

	protected World()
	{
		Engine.Reset();
		ResetStatics();
		foreach (var path in placeholders) Engine.RegisterPrefab(path, new GameObject(path.Split('/')[1]));
	}

	static readonly Dictionary<FieldInfo, object> launch = typeof(Vars).Assembly.GetTypes().Where(t => !t.Name.StartsWith("<"))
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

	/// <summary>Sets the game's static fields back to copies of their values at launch.</summary>
	protected static void ResetStatics()
	{
		foreach (var (f, v) in launch)
			f.SetValue(null, v is Array a ? a.Clone() : v is IEnumerable e && !(v is string) ? Activator.CreateInstance(v.GetType(), e) : v);
	}

	protected static GameObject Obj(string name, GameObject parent = null, params Type[] components)
	{
		var g = new GameObject(name, components);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	protected static T Add<T>(string name, GameObject parent = null, params Type[] more) where T : Component =>
		Obj(name, parent, more.Prepend(typeof(T)).ToArray()).GetComponent<T>();

	/// <summary>
	/// Adds a script and gives each of its empty public fields of object, component or sprite type a
	/// new object named after the field (nine of them for an array), as its scene would.
	/// </summary>
	protected static T Scripted<T>(string name, GameObject parent = null, params Type[] more) where T : Component
	{
		var script = Add<T>(name, parent, more);
		foreach (var f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.GetValue(script) == null))
		{
			var t = f.FieldType.GetElementType() ?? f.FieldType;
			if (t != typeof(Sprite) && t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t)) continue;
			Func<string, object> make = n => t == typeof(Sprite) ? new Sprite() : t == typeof(GameObject) ? Obj(n) : Obj(n, null, t).GetComponent(t);
			if (!f.FieldType.IsArray) { f.SetValue(script, make(f.Name)); continue; }
			var items = Array.CreateInstance(t, 9);
			for (int i = 0; i < 9; i++) items.SetValue(make(f.Name + i), i);
			f.SetValue(script, items);
		}
		return script;
	}

	protected static GameObject MainCamera(params Type[] components)
	{
		var camera = Obj("Main Camera", null, components.Prepend(typeof(Camera)).ToArray());
		camera.tag = "MainCamera";
		return camera;
	}

	/// <summary>The scene's CanvasMask: the mask script with its two animated halves.</summary>
	protected static mskControlFirstTime Mask()
	{
		var mask = Scripted<mskControlFirstTime>("CanvasMask");
		mask.ImageTop.AddComponent<Animator>();
		mask.ImageBot.AddComponent<Animator>();
		return mask;
	}

	/// <summary>Names the players through the first-run input and the add-player panel, and gives its OK.</summary>
	protected static RenamePanelOKBtn Players(params string[] names)
	{
		var input = Add<InputField>("InputName");
		var first = Add<firstInputBtnOk>("ButtonFirstOk", Obj("PanelFirstInput"));
		first.inputText = input;
		input.text = names[0];
		first.clickMe();
		var add = Add<RenamePanelOKBtn>("ButtonRenameOk", Obj("PanelRename"));
		add.InputFieldObj = input.gameObject;
		foreach (var name in names.Skip(1)) { input.text = name; add.clickMe(); }
		add.transform.parent.gameObject.SetActive(false);
		return add;
	}

	/// <summary>Two players, the first one playing the given level.</summary>
	protected static void FirstOfTwoPlays(int level)
	{
		Players("Mila", "Ivo");
		Vars.currentPlayer = Vars.selectedPlayer = 1;
		PlayerPrefs.SetInt("cPlayer", 1);
		Vars.finishedLevel = level;
	}

	/// <summary>The win is saved for the first player alone, and the two keep their own arrays.</summary>
	protected static void AssertWinSavedForFirstPlayer(int level, int score)
	{
		Assert.Equal(score, Vars.playerScores_1[level]);
		Assert.Equal(score, PlayerPrefsX.GetIntArray("playerScores_1")[level]);
		Assert.Equal(0, PlayerPrefsX.GetIntArray("playerScores_2")[level]);
		Assert.NotSame(Vars.playerScores_1, Vars.playerScores_2);
	}
}
