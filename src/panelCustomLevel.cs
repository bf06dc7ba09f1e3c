/*
 * Hides the custom level panel when the scene starts.
 */
using UnityEngine;

public class panelCustomLevel : MonoBehaviour
{
	public GameObject panelCLevel;

	private void Start()
	{
		panelCLevel.SetActive(false);
	}

	private void Update()
	{
	}
}
