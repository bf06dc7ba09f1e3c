/*
 * Forwards a button press to the Game55Logic on basePanel, spending one move.
 */
using UnityEngine;

public class backClick55 : MonoBehaviour {

	public GameObject basePanel;

	void Start () {
	
	}
	
	void Update () {
	
	}
	public void clickMe(){
        basePanel.GetComponent<Game55Logic>().backClick();
	}
}
