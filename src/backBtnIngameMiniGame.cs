/*
 * Pauses and shows the exit panel with a click sound, but only in the listed minigame scenes.
 */
using UnityEngine;

public class backBtnIngameMiniGame : MonoBehaviour
{
	public GameObject panelExit;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void backBtn()
	{
		// Scene names are compared exactly; any other loaded scene makes the press do nothing.
		if (Application.loadedLevelName == "game11" || Application.loadedLevelName == "game22" || Application.loadedLevelName == "game33" || Application.loadedLevelName == "game44" || Application.loadedLevelName == "game55" || Application.loadedLevelName == "game66" || Application.loadedLevelName == "game77")
		{
			Instantiate(Resources.Load("Sounds/fx_button"));
			Time.timeScale = 0f;
			panelExit.SetActive(true);
		}
	}
}
