/*
 * Drives the tutorial's go button: once delay is set, the button enables 1.5 seconds later.
 * Pressing it plays sounds, disables itself, resumes the mask, hides the tutorial and clears
 * stopOnMid; five seconds later newTutorial is set again.
 */
using UnityEngine;
using UnityEngine.UI;

public class tutorialGoBtn : MonoBehaviour {

	public GameObject CanvasMask;
	public GameObject panelTutorial;

	public bool delay;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// Clearing delay first means each set schedules only one Invoke.
		if(delay){ delay = false; Invoke("onInteract", 1.5f); }
	}

	public void goBtn(){
		MusicBase.Instance.GetComponent<AudioSource>().Play();
		Instantiate(Resources.Load("Sounds/fx_button"));
		GetComponent<Button>().interactable = false;
		CanvasMask.GetComponent<mskControlFirstTime>().contTutorial();
		Invoke("resetujTutorijal",5f);
		transform.parent.GetComponent<levelImage>().hideElements();

    	mskControlFirstTime.stopOnMid = false;

	}//go btn

	void resetujTutorijal(){
		panelTutorial.GetComponent<levelImage>().newTutorial = true;
	}
 	void onInteract(){
			GetComponent<Button>().interactable = true;
	}
}
