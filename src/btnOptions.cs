/*
 * Plays the click sound, shows the options panel and pauses game time.
 */
using UnityEngine;

public class btnOptions : MonoBehaviour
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
		panelOptions.SetActive(true);
		Time.timeScale = 0f;
	}
}
