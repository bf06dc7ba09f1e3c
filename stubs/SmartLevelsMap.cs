// Stand-in for the levels-map plugin of the "game" scene (outside code, not rebuilt): the map's
// level buttons and its LevelSelected event, only what the game's scripts call.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Plugins.SmartLevelsMap.Scripts
{
	public interface IMapProgressManager { }

	public class PlayerPrefsMapProgressManager : IMapProgressManager { }

	public class LevelReachedEventArgs : EventArgs
	{
		public int Number { get; }
		public LevelReachedEventArgs(int number) { Number = number; }
	}

	/// <summary>A level on the map; a click or submit on its button selects its Number.</summary>
	public class MapLevel : MonoBehaviour
	{
		public static int currLevel;
		public int Number;

		void Awake()
		{
			GetComponent<Button>().onClick.AddListener(() => LevelsMap.Select(Number));
		}
	}

	public class LevelsMap : MonoBehaviour
	{
		public static event EventHandler<LevelReachedEventArgs> LevelSelected;
		/// <summary>The level the map shows.</summary>
		public static int CurrentLevel { get; private set; }

		public static void GoToLevel(int number) => CurrentLevel = number;
		internal static void Select(int number) => LevelSelected?.Invoke(null, new LevelReachedEventArgs(number));

		internal static void Reset()
		{
			LevelSelected = null;
			CurrentLevel = 0;
		}
	}
}
