/*
 * Forwards a button press to the Game66Logic on basePanel, spending one move.
 */
using UnityEngine;

public class backClick66 : MonoBehaviour {

	public GameObject basePanel;

	void Start () {
	
	}
	
	void Update () {
	
	}
	public void clickMe(){
        basePanel.GetComponent<Game66Logic>().backClick();
	}
}
