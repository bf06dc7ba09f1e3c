/*
 * Plays the click sound, pauses game time and shows the exit-confirmation panel.
 */
using UnityEngine;

public class backBtnExitgame : MonoBehaviour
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
		Instantiate(Resources.Load("Sounds/fx_button"));
		Time.timeScale = 0f;
		panelExit.SetActive(true);
	}
}
