/*
 * Applies saved display and sound settings at start, or writes defaults of all on when none exist
 * yet.
 */
using UnityEngine;

public class loadSettings : MonoBehaviour
{
	private void Start()
	{
		// A missing "fullscreen" key marks first launch, and all three settings are saved as true
		// together.
		if (!PlayerPrefs.HasKey("fullscreen"))
		{
			Screen.fullScreen = true;
			PlayerPrefsX.SetBool("fullscreen", true);
			Vars.fxsound = true;
			PlayerPrefsX.SetBool("fxsound", true);
			Vars.musicOn = true;
			PlayerPrefsX.SetBool("music", true);
		}
		else
		{
			Screen.fullScreen = PlayerPrefsX.GetBool("fullscreen");
			Vars.fxsound = PlayerPrefsX.GetBool("fxsound");
			Vars.musicOn = PlayerPrefsX.GetBool("music");
		}
	}

	private void Update()
	{
	}
}
