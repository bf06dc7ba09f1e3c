/*
 * Level row button that starts the chosen level: it remembers the previous finished level, saves
 * the choice for this player and hides the overview before calling Play.
 */
using UnityEngine;

public class lvlOverviewButton : MonoBehaviour
{
	public GameObject no;

	public GameObject myCanvas;

	public GameObject myPanel;

	public int choosedLevel;

	private void Start()
	{
		myCanvas = GameObject.Find("Canvas");
		myPanel = GameObject.Find("PanelLevelOverview");
	}

	private void Update()
	{
		// Parent row names are 0-based, so row "4" picks level 5; a non-numeric parent name throws
		// every frame.
		choosedLevel = int.Parse(transform.parent.gameObject.name) + 1;
	}

	public void clickMe()
	{
		// The prior level is kept in Vars.dontFORGETfinishedLevel before being replaced.
		Vars.dontFORGETfinishedLevel = Vars.finishedLevel;
		Vars.finishedLevel = choosedLevel;
		print("startujem: " + Vars.finishedLevel + " level");
		PlayerPrefs.SetInt("MyLevel" + PlayerPrefs.GetInt("cPlayer").ToString(), Vars.finishedLevel);
		PlayerPrefs.Save();
		myPanel.SetActive(false);
		myCanvas.GetComponent<GUIEvents>().Play();
	}
}
