/*
 * Plays the click sound and quits the application.
 */
using UnityEngine;

public class panelExitGameYes : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void clickMe()
	{
		Instantiate(Resources.Load("Sounds/fx_button"));
		Application.Quit();
	}
}
