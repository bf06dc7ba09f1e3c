/*
 * Shows the first star when the level's saved score reaches row 0 of Vars.cPlayerLvlScores. The
 * parent row name plus one gives the level, so row "4" checks level 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class star1 : MonoBehaviour
{
	public int lvlScore;

	private int broj = 1;

	private void Start()
	{
		broj = int.Parse(transform.parent.name) + 1;
	}

	private void Update()
	{
		lvlScore = Vars.cPlayerLvlScores[0, broj];
		if (Vars.tempScoreArr[broj] >= Vars.cPlayerLvlScores[0, broj])
		{
			GetComponent<Image>().enabled = true;
		}
		else
		{
			GetComponent<Image>().enabled = false;
		}
	}
}
