/*
 * Keeps the music toggle in step with the saved setting and writes changes to Vars.musicOn and
 * PlayerPrefsX.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlMusic : MonoBehaviour
{
	/// <summary>
	/// True makes the next Update load the toggle from the saved value once.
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
			GetComponent<Toggle>().isOn = PlayerPrefsX.GetBool("music");
		}
	}

	public void music()
	{
		Instantiate(Resources.Load("Sounds/fx_button"));
		Vars.musicOn = GetComponent<Toggle>().isOn;
		PlayerPrefsX.SetBool("music", Vars.musicOn);
	}
}
