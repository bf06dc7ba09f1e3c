/*
 * Opens the options panel with a click sound, disables the main camera's FlareLayer and pauses
 * time, with no scene check.
 */
using UnityEngine;

public class btnOptionsIngameMiniGame : MonoBehaviour
{
	public GameObject panelOptions;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void showPanel()
	{
		Instantiate(Resources.Load("Sounds/fx_button"));
		Camera.main.GetComponent<FlareLayer>().enabled = false;
		panelOptions.SetActive(true);
		Time.timeScale = 0f;
	}
}
