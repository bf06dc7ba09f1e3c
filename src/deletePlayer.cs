using UnityEngine;

/// <summary>
/// Delete button: opens the yes/no panel, or plays a fail sound if deletion is not allowed.
/// </summary>
public class deletePlayer : MonoBehaviour {
	public GameObject PanelDeletePlayerYesNo;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickDeleteBtn(){
		// Index 0 holds the placeholder name, so more than two entries means at least two real
		// players; the last one cannot be deleted.
		if (Vars.playerName.Count>2){
			Instantiate(Resources.Load("Sounds/fx_button"));
			PanelDeletePlayerYesNo.SetActive(true);
		}
		else 
		{Instantiate(Resources.Load("Sounds/fx_fail"));}
	}
}
