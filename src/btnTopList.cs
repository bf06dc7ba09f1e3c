/*
 * Builds the high-score list: clickMe shows the level overview, flags it to rebuild, then calls
 * hiscoreList half a second later. The static lista is read by topListPrikaz rows.
 */
using System.Collections.Generic;
using UnityEngine;

public class btnTopList : MonoBehaviour
{
	public GameObject panelTopList;

	public GameObject panelLvlOverview;

	public static List<scoreList> lista = new List<scoreList>();

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void clickMe()
	{
		panelLvlOverview.SetActive(true);
		panelLvlOverview.GetComponent<levelOverview>().refreshList = true;
		// Invoke runs on scaled time, so while timeScale is zero the call waits.
		Invoke("hiscoreList", 0.5f);
	}

	public void hiscoreList()
	{
		print(Vars.playerName.Count + " score p1: ");
		panelTopList.SetActive(true);
		lista.Clear();
		// Vars.score must have at least as many entries as Vars.playerName, paired by index.
		for (int i = 0; i < Vars.playerName.Count; i++)
		{
			lista.Add(new scoreList(Vars.playerName[i], Vars.score[i]));
		}
		// Sorts by power, highest first.
		lista.Sort((scoreList x, scoreList y) => y.power.CompareTo(x.power));
		panelTopList.SetActive(true);
	}
}
