/*
 * Each frame shows the current player's total score from Vars.score.
 */
using UnityEngine;
using UnityEngine.UI;

public class totalScore : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		GetComponent<Text>().text = Vars.score[Vars.currentPlayer].ToString();
	}
}
