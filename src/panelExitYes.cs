using UnityEngine;

public class panelExitYes : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void clickMe()
	{
		UnityEngine.Object.Instantiate(Resources.Load("Sounds/fx_button") as GameObject);
		// timeScale is global and survives scene loads, so reset it before loading.
		Time.timeScale = 1f;
		Application.LoadLevel("main");
	}
}
