/*
 * Closes the parent panel with a click sound and resumes game time.
 */
using UnityEngine;

public class panelHelpExitBtn : MonoBehaviour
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
		Time.timeScale = 1f;
		transform.parent.gameObject.SetActive(false);
	}
}
