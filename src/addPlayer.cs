using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens the name panel for a new player.
/// </summary>
public class addPlayer : MonoBehaviour {
	
	public GameObject renamePanel, renamePanelInputField;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void addPlayr(){
		// Caps profiles at five; at five the click does nothing.
		if (Vars.noPlayers<5){
		renamePanel.SetActive(true);		
		renamePanelInputField.GetComponent<InputField>().ActivateInputField();
		}
	}
}
