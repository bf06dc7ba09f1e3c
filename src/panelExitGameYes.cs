using UnityEngine;

public class panelExitGameYes : MonoBehaviour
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
		// Application.Quit is ignored in the editor, so check this in a build.
		Application.Quit();
	}
}
