/*
 * Each frame sets this Text to the localized string keyed by the object's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class setLok : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		GetComponent<Text>().text = Vars.read_lok(name);
	}
}
