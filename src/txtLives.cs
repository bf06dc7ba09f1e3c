/*
 * Each frame shows Vars.currLives as text.
 */
using UnityEngine;
using UnityEngine.UI;

public class txtLives : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		GetComponent<Text>().text = string.Empty + Vars.currLives;
	}
}
