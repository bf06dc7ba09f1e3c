/*
 * Sets this text once at start to the localized OptionPanel2 string.
 */
using UnityEngine;
using UnityEngine.UI;

public class optionPanelSound : MonoBehaviour
{
	private void Start()
	{
		GetComponent<Text>().text = Vars.read_lok("OptionPanel2");
	}

	private void Update()
	{
	}
}
