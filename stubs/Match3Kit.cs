// Stand-in for the match-3 kit the "game" scene runs on (outside code, not rebuilt): only the
// members the game's scripts call. There is no board; LoadLevel reads the level's limit type.
using UnityEngine;

public enum GameState { Map, Playing }
public enum LimitType { Moves, Time }
public enum LIMIT { MOVES, TIME }
public enum Target { SCORE, INGREDIENT, COLLECT }
public enum Ingredients { None }
public enum CollectItems { None }

public class InitScript : MonoBehaviour
{
	public static int openLevel;
}

public class LevelManager : MonoBehaviour
{
	public static LevelManager THIS;
	public static int Score;
	public GameState gameStatus;
	/// <summary>There is no store: false, and only a test's own call may set it.</summary>
	public bool enableInApps;
	public LimitType limitType;

	void Awake()
	{
		THIS = this;
	}

	/// <summary>Reads the LIMIT line of Resources Levels/N for the level saved as "OpenLevel".</summary>
	public void LoadLevel()
	{
		var level = (TextAsset)Resources.Load("Levels/" + PlayerPrefs.GetInt("OpenLevel"));
		foreach (var line in level.text.Split('\n'))
			if (line.StartsWith("LIMIT")) limitType = (LimitType)int.Parse(line.Substring(5).Split('/')[0]);
	}

	public void afterFinish()
	{
		Application.LoadLevel("game");
	}
}
