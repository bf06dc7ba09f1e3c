/*
 * Each frame shows the saved score of the level given by the parent row name plus one.
 */
using UnityEngine;
using UnityEngine.UI;

public class topScore : MonoBehaviour
{
	public int broj = -1;

	private void Start()
	{
	}

	private void Update()
	{
		broj = int.Parse(transform.parent.name) + 1;
		GetComponent<Text>().text = Vars.tempScoreArr[broj].ToString();
	}
}
