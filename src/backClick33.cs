/*
 * Forwards a button press to the Game33Logic on basePanel, spending one move.
 */
using UnityEngine;

public class backClick33 : MonoBehaviour {

	public GameObject basePanel;

	void Start () {
	
	}
	
	void Update () {
	
	}
	public void clickMe(){
        basePanel.GetComponent<Game33Logic>().backClick();
	}
}
