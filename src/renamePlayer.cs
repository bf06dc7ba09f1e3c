using UnityEngine;

public class renamePlayer : MonoBehaviour {

	public GameObject panelPlayers;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Plays the button sound and switches the selected slot to an input field.
	/// </summary>
	public void clickMe(){
		Instantiate(Resources.Load("Sounds/fx_button"));
		panelPlayers.GetComponent<panelPlayerLogic>().renameselected();
	}
}
