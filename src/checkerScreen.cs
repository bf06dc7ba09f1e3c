/*
 * Keeps the fullscreen toggle in step with the saved setting and saves each change.
 */
using UnityEngine;
using UnityEngine.UI;

public class checkerScreen : MonoBehaviour
{
	/// <summary>
	/// True makes the next Update copy the saved value into the toggle; it starts true and is reset
	/// after every change.
	/// </summary>
	private bool turnedOff = true;

	private void Start()
	{
	}

	private void Update()
	{
		if (turnedOff)
		{
			turnedOff = false;
			GetComponent<Toggle>().isOn = PlayerPrefsX.GetBool("fullscreen");
		}
	}

	public void checkerChanged()
	{
		Instantiate(Resources.Load("Sounds/fx_button"));
		// Both branches write the toggle state to the screen and to PlayerPrefsX under
		// "fullscreen".
		if (GetComponent<Toggle>().isOn)
		{
			Screen.fullScreen = true;
			PlayerPrefsX.SetBool("fullscreen", true);
			print("Save Fullscreen");
		}
		else
		{
			Screen.fullScreen = false;
			PlayerPrefsX.SetBool("fullscreen", false);
			print("Save Fullscreen");
		}
		turnedOff = true;
	}
}
