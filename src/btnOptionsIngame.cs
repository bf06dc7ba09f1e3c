using UnityEngine;

/// <summary>
/// Opens the options panel only while the game field is active, first disabling the main camera's
/// FlareLayer, then playing the click sound and pausing time.
/// </summary>
public class btnOptionsIngame : MonoBehaviour
{
	public GameObject panelOptions;

	public GameObject gameField;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void showPanel()
	{
		if (gameField.activeSelf)
		{
			Camera.main.GetComponent<FlareLayer>().enabled = false;
			Instantiate(Resources.Load("Sounds/fx_button"));
			panelOptions.SetActive(true);
			Time.timeScale = 0f;
		}
	}
}
