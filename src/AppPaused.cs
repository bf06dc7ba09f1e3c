/*
 * Freezes game time and shows a resume button and image when the app is paused; UnPause restores
 * time and hides both.
 */
using UnityEngine;

public class AppPaused : MonoBehaviour {

	bool isPaused;
	public GameObject btn;
	public GameObject img;

	void OnApplicationFocus(bool hasFocus)
	{
	}

	void OnApplicationPause(bool pauseStatus)
	{

		if (!pauseStatus) return;
		Time.timeScale = 0;
		btn.SetActive (true);
		img.SetActive (true);
	}

	public void UnPause() {
		Time.timeScale = 1;
		btn.SetActive (false);
		img.SetActive (false);
	}
}
