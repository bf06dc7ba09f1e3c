/*
 * Forwards a button press to the Game44Logic on basePanel, spending one move.
 */
using UnityEngine;

public class backClick44 : MonoBehaviour {

	public GameObject basePanel;

	void Start () {
	
	}
	
	void Update () {
	
	}
	public void clickMe(){
        basePanel.GetComponent<Game44Logic>().backClick();
	}
}
