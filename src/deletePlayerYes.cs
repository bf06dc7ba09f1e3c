using UnityEngine;

/// <summary>
/// Confirms deletion through the PanelPlayers logic, then hides the yes/no panel.
/// </summary>
public class deletePlayerYes : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickDeleteBtnYes(){
		GameObject.Find ("PanelPlayers").GetComponent<panelPlayerLogic>().deletePLayer();
		transform.parent.gameObject.SetActive(false);
	}
}
