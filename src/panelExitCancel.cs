/*
 * Closes the parent panel with a click sound and resumes game time.
 */
using UnityEngine;

public class panelExitCancel : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void cancelMe()
	{
		Instantiate(Resources.Load("Sounds/fx_button"));
		Time.timeScale = 1f;
		transform.parent.gameObject.SetActive(false);
	}
}
