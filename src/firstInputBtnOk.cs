/*
 * Creates the first player from the input field. Slot 0 gets the placeholder "Player 0" and slot 1
 * the typed name, and player 1 becomes current and is saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class firstInputBtnOk : MonoBehaviour {

	public InputField inputText;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Enter needs at least three characters, while a click needs at least two.
		if (inputText.text.Length > 2){
			if (Input.GetKeyUp(KeyCode.Return)||Input.GetKeyUp(KeyCode.KeypadEnter)){
				addFirstPlayer();
			
			}
		}
	}

	public void clickMe(){
		if (inputText.text.Length <2){
			return;
		}
		addFirstPlayer();
	}

	void addFirstPlayer(){
		Vars.noPlayers = 1;
		Vars.currentPlayer = 1;
		Vars.playerName.Add("Player 0");
		PlayerPrefs.SetString("PlayerName_"+0,"Player 0");
		Vars.playerName.Add(inputText.text);
		Vars.playerNumber.Add(1);
		PlayerPrefs.SetInt("PlayerNumber_"+1,1);
		PlayerPrefs.SetString("PlayerName_"+1,inputText.text);
		PlayerPrefs.SetInt("cPlayer",1);
		PlayerPrefs.SetInt("noPlayers",1);

		// Clears indices 0 to 98 of player 1's score array before saving it.
		for (int i=0;i<99;i++){
			Vars.playerScores_1[i]=0;
		}

		PlayerPrefsX.SetIntArray("playerScores_"+1,Vars.playerScores_1);
		transform.parent.gameObject.SetActive(false);
	}
}
