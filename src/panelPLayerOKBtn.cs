/*
 * Confirms the player panel. It makes the selected player current and saves them as "cPlayer",
 * loads that player's saved level into finishedLevel, writes real names back to PlayerPrefs and
 * points tempScoreArr at that player's score array.
 */
using UnityEngine;
using UnityEngine.UI;

public class panelPLayerOKBtn : MonoBehaviour {

	public GameObject playerPanel;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void btnOk(){
		Instantiate(Resources.Load("Sounds/fx_button"));
		playerPanel.SetActive(false);

		Vars.currentPlayer = Vars.selectedPlayer;
		PlayerPrefs.SetInt("cPlayer",Vars.currentPlayer);
		print(Vars.currentPlayer+" /=/ "+Vars.selectedPlayer);

		Vars.finishedLevel=PlayerPrefs.GetInt("MyLevel"+PlayerPrefs.GetInt("cPlayer").ToString());

		for (int i=1;i<Vars.noPlayers;i++){
			// Names containing "Player" or "Empty" are placeholders and are not saved.
			if (Vars.playerName[i].Contains("Player")||Vars.playerName[i].Contains("Empty")) {continue;}
			PlayerPrefs.SetString("PlayerName_"+i.ToString(),Vars.playerName[i]);
			// The number key uses i + 1 while the name key uses i.
			PlayerPrefs.SetInt("PlayerNumber_"+(i+1).ToString(),Vars.playerNumber[i]);
		}
				
		switch (Vars.currentPlayer){
			case 1:Vars.tempScoreArr = Vars.playerScores_1;break;
			case 2:Vars.tempScoreArr = Vars.playerScores_2;break;
			case 3:Vars.tempScoreArr = Vars.playerScores_3;break;
			case 4:Vars.tempScoreArr = Vars.playerScores_4;break;
			case 5:Vars.tempScoreArr = Vars.playerScores_5;break;
			default:break;
		}
	}
}
