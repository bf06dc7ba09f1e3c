/*
 * Resumes game time, plays the click sound and loads the main scene.
 */
using UnityEngine;

public class panelExitYes : MonoBehaviour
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
		// timeScale carries across scene loads, so it is reset to 1 first.
		Time.timeScale = 1f;
		Application.LoadLevel("main");
	}
}
