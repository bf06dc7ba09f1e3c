/*
 * Keeps the sound-effects toggle in step with the saved setting and writes changes to Vars.fxsound
 * and PlayerPrefsX.
 */
using UnityEngine;
using UnityEngine.UI;

public class controlFxSound : MonoBehaviour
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
			GetComponent<Toggle>().isOn = PlayerPrefsX.GetBool("fxsound");
		}
	}

	public void sound()
	{
		Instantiate(Resources.Load("Sounds/fx_button"));
		Vars.fxsound = GetComponent<Toggle>().isOn;
		PlayerPrefsX.SetBool("fxsound", Vars.fxsound);
	}
}
