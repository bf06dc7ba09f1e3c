/*
 * Shows the help panel on click, without sound or pausing.
 */
using UnityEngine;

public class btnHelp : MonoBehaviour
{
	public GameObject panelHelp;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void clickMe()
	{
		panelHelp.SetActive(true);
	}
}
