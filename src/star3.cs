/*
 * Shows the third star when the level's saved score reaches row 2 of Vars.cPlayerLvlScores. The
 * parent row name plus one gives the level.
 */
using UnityEngine;
using UnityEngine.UI;

public class star3 : MonoBehaviour
{
	public int lvlScore;

	private int broj = 1;

	private void Start()
	{
		broj = int.Parse(transform.parent.name) + 1;
	}

	private void Update()
	{
		lvlScore = Vars.cPlayerLvlScores[2, broj];
		if (Vars.tempScoreArr[broj] >= Vars.cPlayerLvlScores[2, broj])
		{
			GetComponent<Image>().enabled = true;
		}
		else
		{
			GetComponent<Image>().enabled = false;
		}
	}
}
