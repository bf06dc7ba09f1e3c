/*
 * Each frame shows the localized level word followed by Vars.finishedLevel.
 */
using UnityEngine;
using UnityEngine.UI;

public class finishLevelTxt : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		GetComponent<Text>().text = Vars.read_lok("lvlTxt") + " " + Vars.finishedLevel.ToString();
	}
}
