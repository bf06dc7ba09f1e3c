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
		UnityEngine.Object.Instantiate(Resources.Load("Sounds/fx_button") as GameObject);
		// Undoes the pause set when the exit dialog opened.
		Time.timeScale = 1f;
		base.transform.parent.gameObject.SetActive(false);
	}
}
