/*
 * Handles the first-intro button. A click while the second video is hidden stops the parent's
 * Animator and shows that video. A click while it is showing starts the game through GUIEvents and
 * hides this button half a second later.
 */
using UnityEngine;

public class firstIntroBtn : MonoBehaviour {

	public GameObject playBtn;
	public GameObject firstVideo_2;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickMe(){
		// finAnima schedules an automatic click after 12 seconds, and cancelling that call keeps a
		// manual click from being followed by a second one.
		CancelInvoke("clickMe");

		if(firstVideo_2.activeSelf){

			Invoke("lateAct",0.5f);

			playBtn.GetComponent<GUIEvents>().firststart();

		}
		else{

			print ("upali ga");
			transform.parent.gameObject.GetComponent<Animator>().enabled=false;

			firstVideo_2.SetActive(true);

		}
		
		
	}

	void lateAct(){
		gameObject.SetActive(false);
	}

	public void finAnima(){

		Invoke("clickMe",12);
	}


}
