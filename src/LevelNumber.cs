/*
 * Loads the level the current player last saved and parses its text file into private fields:
 * mode, board size, limit type and value, color count, star thresholds and collect targets. While
 * the level map is active, Update sends Vars.finishedLevel to this object every half second
 * through SendMessage. It reloads the data each time unless the level canvas is showing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class LevelNumber : MonoBehaviour
{
	private int savedLvl;

	/// <summary>
	/// Fixed at 100 slots, so a COLLECT COUNT line with more than 100 values throws
	/// IndexOutOfRangeException.
	/// </summary>
	private int[] ingrCountTarget = new int[100];

	public GameObject levelsMap;

	public GameObject LevelCanvas;

	public Text txtLevel;

	public Text txtTask;

	public int reachedLvl;

	private Target target;

	private int maxCols;

	private int maxRows;

	private LIMIT limitType;

	private int Limit;

	private int colorLimit;

	private int star1;

	private int star2;

	private int star3;

	private Ingredients[] ingrTarget = new Ingredients[100];

	private CollectItems[] collectItems = new CollectItems[100];

	/// <summary>
	/// Starts just above zero so the first check in Update fires on one of the first frames;
	/// afterwards it is reset to 0.5 seconds.
	/// </summary>
	public float timerR = 0.001f;

	private void Start()
	{
		updateData();
	}

	private void updateData()
	{
		// The key is per player, e.g. cPlayer 2 reads "MyLevel2"; an unsaved key returns 0.
		savedLvl = PlayerPrefs.GetInt("MyLevel" + PlayerPrefs.GetInt("cPlayer").ToString());
		reachedLvl = savedLvl;
		// reachedLvl keeps the raw 0, but level files start at 1, so 0 is mapped to level 1 for
		// loading only.
		if (savedLvl == 0)
		{
			savedLvl = 1;
		}
		// Resources/Levels/<n> must exist as a TextAsset, otherwise textAsset is null and reading
		// .text throws.
		TextAsset textAsset = Resources.Load("Levels/" + savedLvl) as TextAsset;
		ProcessGameDataFromString(textAsset.text);
	}

	private void Update()
	{
		timerR -= Time.deltaTime;
		if (timerR < 0f && levelsMap.activeSelf)
		{
			// SendMessage with default options requires some component on this GameObject to have
			// a SetLevelNumber method, or Unity logs an error.
			gameObject.SendMessage("SetLevelNumber", Vars.finishedLevel);
			timerR = 0.5f;
			// Reloading is skipped while LevelCanvas is active, so an open level keeps the data it
			// was parsed with.
			if (!LevelCanvas.activeSelf)
			{
				updateData();
			}
		}
	}

	private void ProcessGameDataFromString(string mapText)
	{
		// Each keyword line is matched by prefix; "SIZE ", "COLOR LIMIT " and "COLLECT COUNT "
		// need the trailing space, so a bare keyword line is ignored.
		string[] lines = mapText.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
		foreach (string text in lines)
		{
			if (text.StartsWith("MODE"))
			{
				string mode = text.Replace("MODE", string.Empty).Trim();
				// MODE must come before COLLECT ITEMS in the file, since item parsing branches on
				// target.
				target = (Target)int.Parse(mode);
			}
			else if (text.StartsWith("SIZE "))
			{
				string size = text.Replace("SIZE", string.Empty).Trim();
				string[] sizes = size.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				// "SIZE 8/9" gives maxCols 8 and maxRows 9; a missing second value throws
				// IndexOutOfRangeException.
				maxCols = int.Parse(sizes[0]);
				maxRows = int.Parse(sizes[1]);
			}
			else if (text.StartsWith("LIMIT"))
			{
				string limit = text.Replace("LIMIT", string.Empty).Trim();
				string[] limits = limit.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				limitType = (LIMIT)int.Parse(limits[0]);
				Limit = int.Parse(limits[1]);
			}
			else if (text.StartsWith("COLOR LIMIT "))
			{
				string colors = text.Replace("COLOR LIMIT", string.Empty).Trim();
				colorLimit = int.Parse(colors);
			}
			else if (text.StartsWith("STARS"))
			{
				string starScores = text.Replace("STARS", string.Empty).Trim();
				string[] thresholds = starScores.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				// "STARS 100/200/300" gives star1 100, star2 200, star3 300.
				star1 = int.Parse(thresholds[0]);
				star2 = int.Parse(thresholds[1]);
				star3 = int.Parse(thresholds[2]);
			}
			else if (text.StartsWith("COLLECT COUNT "))
			{
				string collectCount = text.Replace("COLLECT COUNT", string.Empty).Trim();
				string[] counts = collectCount.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				for (int j = 0; j < counts.Length; j++)
				{
					ingrCountTarget[j] = int.Parse(counts[j]);
				}
			}
			else if (text.StartsWith("COLLECT ITEMS "))
			{
				string collectItemsText = text.Replace("COLLECT ITEMS", string.Empty).Trim();
				string[] items = collectItemsText.Split(new[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				for (int k = 0; k < items.Length; k++)
				{
					// Items are stored as ingredients or collect items depending on the mode;
					// under any other mode the line is parsed into nothing.
					if (target == Target.INGREDIENT)
					{
						ingrTarget[k] = (Ingredients)int.Parse(items[k]);
					}
					else if (target == Target.COLLECT)
					{
						collectItems[k] = (CollectItems)int.Parse(items[k]);
					}
				}
			}
		}
	}
}
