/*
 * One cell of the high-score table: it shows the name or score at its place in btnTopList.lista
 * and hides itself when that place is empty or has zero score.
 */
using UnityEngine;
using UnityEngine.UI;

public class topListPrikaz : MonoBehaviour
{
	public int broj;

	private void Start()
	{
		// Only the last character is parsed, so "player3" maps to index 3 and places beyond 0 to 9
		// cannot be named.
		broj = int.Parse(name.Substring(name.Length - 1));
	}

	private void Update()
	{
		// Places past the end of the list hide the cell and stop before indexing.
		if (btnTopList.lista.Count < broj + 1)
		{
			gameObject.SetActive(false);
			return;
		}
		if (btnTopList.lista[broj].power == 0)
		{
			gameObject.SetActive(false);
		}
		if (name.Contains("tscorePlayer"))
		{
			if (btnTopList.lista[broj].power == 0)
			{
				gameObject.SetActive(false);
			}
			else
			{
				GetComponent<Text>().text = btnTopList.lista[broj].power.ToString();
			}
		}
		// Contains is case-sensitive, so "tscorePlayer" cells do not match "player" and are never
		// given a name.
		if (name.Contains("player"))
		{
			if (btnTopList.lista[broj].name == string.Empty || btnTopList.lista[broj].name == null)
			{
				gameObject.SetActive(false);
			}
			else
			{
				GetComponent<Text>().text = btnTopList.lista[broj].name;
			}
		}
	}
}
