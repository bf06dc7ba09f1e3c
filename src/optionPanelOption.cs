/*
 * Sets this text once at start to the localized OptionPanel1 string.
 */
using UnityEngine;
using UnityEngine.UI;

public class optionPanelOption : MonoBehaviour
{
	private void Start()
	{
		GetComponent<Text>().text = Vars.read_lok("OptionPanel1");
	}

	private void Update()
	{
	}
}
