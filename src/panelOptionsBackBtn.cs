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
		UnityEngine.Object.Instantiate(Resources.Load("Sounds/fx_settings") as GameObject);
		base.transform.parent.gameObject.SetActive(false);
		// Resumes time paused by the options buttons.
		Time.timeScale = 1f;
	}
}
