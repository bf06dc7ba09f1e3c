using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Confirms the rename/add panel: appends a new player from the input field, persists the name and
/// a zeroed score array, then hides the panel. After a double click on a player's button
/// (choosePlayer) myNo holds that player's slot, and the name renames that player instead.
/// </summary>
public class RenamePanelOKBtn : MonoBehaviour {

	public GameObject InputFieldObj;
	public int myNo = -1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp(KeyCode.Return)||Input.GetKeyUp(KeyCode.KeypadEnter)){
			// Enter submits only when the field is non-empty, same rule as the button.
			if (InputFieldObj.GetComponent<InputField>().text.Length>0){doIt();}	
		}
	}

	public void clickMe(){
		if (InputFieldObj.GetComponent<InputField>().text.Length>0){doIt();}
	}
	void doIt(){
		if (myNo>0){
			Vars.playerName[myNo]=InputFieldObj.GetComponent<InputField>().text;
			PlayerPrefs.SetString("PlayerName_"+myNo.ToString(),Vars.playerName[myNo]);
			myNo=-1;
			transform.parent.gameObject.SetActive(false);
			return;
		}
		Vars.playerName.Add(InputFieldObj.GetComponent<InputField>().text);

		Vars.noPlayers ++;
		// Slot numbers are 1-based; the new player gets the next slot and becomes both selected
		// and current.
		Vars.selectedPlayer=Vars.noPlayers;
		Vars.playerNumber.Add(Vars.noPlayers);

		PlayerPrefs.SetString("PlayerName_"+Vars.noPlayers.ToString(),InputFieldObj.GetComponent<InputField>().text);
		Vars.currentPlayer = Vars.noPlayers;
		PlayerPrefs.SetInt("cPlayer",Vars.noPlayers);

		PlayerPrefs.SetInt("noPlayers",Vars.noPlayers);

		print(Vars.playerName.Count+" / "+Vars.noPlayers);

		int [] arr = new int[100];
		for (int i=0;i<100;i++){
			arr[i]=0;
		}
		// Only slots 1 to 5 have score fields; a sixth player would get a saved array but no
		// in-memory one.
		switch(Vars.noPlayers){
			case 1: Vars.playerScores_1=arr;break;
			case 2: Vars.playerScores_2=arr;break;
			case 3: Vars.playerScores_3=arr;break;
			case 4: Vars.playerScores_4=arr;break;
			case 5: Vars.playerScores_5=arr;break;
			default:break;
		}

		PlayerPrefsX.SetIntArray("playerScores_"+Vars.noPlayers.ToString(),arr);


		transform.parent.gameObject.SetActive(false);
	}
}
