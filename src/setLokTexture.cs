/*
 * Sets this Image's sprite once at start, indexed by the current language.
 */
using UnityEngine;
using UnityEngine.UI;

public class setLokTexture : MonoBehaviour
{
	public Sprite[] myLangTexture;

	private void Start()
	{
		GetComponent<Image>().sprite = myLangTexture[Vars.language];
	}

	private void Update()
	{
	}
}
