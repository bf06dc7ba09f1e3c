/*
 * Hides this button's parent object when clicked, closing its panel.
 */
using UnityEngine;

public class btnExitList : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void clickMe()
	{
		transform.parent.gameObject.SetActive(false);
	}
}
