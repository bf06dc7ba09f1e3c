/*
 * Bridges the level map to play: on a LevelSelected event it stores the chosen level, asks
 * LevelManager to load it and opens the play menu. FillList collects the level buttons so
 * TryInvokeToSetLevel can submit the button for the number last received through SetLevelNumber.
 */
using Assets.Plugins.SmartLevelsMap.Scripts;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LoadCustomLevel2 : MonoBehaviour
{
	private GameObject levelsParent;

	public int number = 8;

	public List<Button> AllButtons = new List<Button>();

	private void Start()
	{
		// LevelSelected is static, so the handler is removed in OnDestroy to keep the event from
		// calling a destroyed component.
		LevelsMap.LevelSelected += LoadCustomLevelEvent;
	}

	private void OnDestroy()
	{
		LevelsMap.LevelSelected -= LoadCustomLevelEvent;
	}

	public void LoadCustomLevelEvent(object sender, LevelReachedEventArgs args)
	{
		// The chosen number is saved to PlayerPrefs before LoadLevel runs.
		PlayerPrefs.SetInt("OpenLevel", args.Number);
		PlayerPrefs.Save();
		LevelManager.THIS.LoadLevel();
		InitScript.openLevel = args.Number;
		GameObject.Find("CanvasGlobal").transform.Find("MenuPlay").gameObject.SetActive(true);
	}

	public void SetLevelNumber(int number)
	{
		// Called by name through SendMessage from LevelNumber's Update, so the method name must
		// not change.
		this.number = number;
	}

	/// <summary>
	/// Sends a submit to the button of level number, at index number - 1 (the list starts with
	/// level 1). FillList must have run first so that index exists.
	/// </summary>
	public void TryInvokeToSetLevel()
	{
		PointerEventData eventData = new PointerEventData(EventSystem.current);
		print(AllButtons[number - 1].gameObject.name);
		ExecuteEvents.Execute(AllButtons[number - 1].gameObject, eventData, ExecuteEvents.submitHandler);
	}

	public void FillList()
	{
		// Each call appends every Button under "Levels" without clearing, so a second call adds
		// the same buttons after the first set.
		levelsParent = GameObject.Find("Levels");
		foreach (Button item in levelsParent.GetComponentsInChildren<Button>())
		{
			AllButtons.Add(item);
		}
		print("This manny buttons: " + AllButtons.Capacity);
	}
}
