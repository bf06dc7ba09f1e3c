using UnityEngine;

/// <summary>
/// Pauses and shows the exit panel with a click sound, but only while the game field is active.
/// </summary>
public class backBtnIngame : MonoBehaviour
{
	public GameObject panelExit;

	public GameObject gameField;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void backBtn()
	{
		if (gameField.activeSelf)
		{
			Instantiate(Resources.Load("Sounds/fx_button"));
			Time.timeScale = 0f;
			panelExit.SetActive(true);
		}
	}
}
