/*
 * Plays the settings sound, hides the parent panel and resumes game time.
 */
using UnityEngine;

public class panelOptionsBackBtn : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void backBtn()
	{
		Instantiate(Resources.Load("Sounds/fx_settings"));
		transform.parent.gameObject.SetActive(false);
		Time.timeScale = 1f;
	}
}
