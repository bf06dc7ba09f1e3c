/*
 * Jumps the current player to a typed level: levels before it get a placeholder score so they
 * count as reached, and the level is saved for this player.
 */
using UnityEngine;
using UnityEngine.UI;

public class cLevelOKbtn : MonoBehaviour
{
	public InputField cLvlIF;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void clickMe()
	{
		// Accepts 1 to 77 only; text that is not an integer makes int.Parse throw.
		if (cLvlIF.text != string.Empty && cLvlIF.text != null && int.Parse(cLvlIF.text) < 78 && int.Parse(cLvlIF.text) > 0)
		{
			// For input 5, levels 1 to 4 with a score of zero or less are set to 1; index 0 is
			// never touched.
			for (int i = 1; i < int.Parse(cLvlIF.text); i++)
			{
				if (Vars.tempScoreArr[i] <= 0)
				{
					Vars.tempScoreArr[i] = 1;
				}
			}
			transform.parent.gameObject.SetActive(false);
			Vars.finishedLevel = int.Parse(cLvlIF.text);
			PlayerPrefs.SetInt("MyLevel" + PlayerPrefs.GetInt("cPlayer").ToString(), Vars.finishedLevel);
			print("IF: " + cLvlIF.text);
		}
	}
}
