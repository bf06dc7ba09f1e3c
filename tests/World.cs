using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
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
}
