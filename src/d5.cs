/*
 * Plays a timed dialog scene driven by tajmer. Update adds frame time and toggles the girl, both
 * texts, the man and two ghosts at fixed thresholds. clickme moves the timer forward to the next
 * beat, and a fourth click masks the canvas and loads game66. hideBigSpirit, which dialogEvents
 * calls in the dialog66 scene, hides the ghosts and exits the same way a second later.
 */
using UnityEngine;

public class d5 : MonoBehaviour {
	int noClick;



	
	public GameObject Text4a;
	public GameObject Text4b;
	public GameObject man;
	public GameObject girl;
	public GameObject ghostBlue;
	public GameObject ghostWhite;
	public GameObject canvasMask;
	
	/// <summary>
	/// Each click jumps tajmer to the start of the next timed beat in Update, skipping the wait; a
	/// timeline already past that beat is not set back.
	/// </summary>
	int phase;
	
	float tajmer;
	bool oneTime=true;
	public void clickme(){
		switch(phase){
		
		case 0:
			// Example: a first click at 2 seconds sets tajmer to 4, so Text4b and the man appear
			// on the next frame.
			tajmer=Mathf.Max(tajmer,4f);
			phase=1;
			break;
		case 1:
			tajmer=Mathf.Max(tajmer,9f);
			phase=2;
			break;
		case 2:
			tajmer=Mathf.Max(tajmer,13f);
			phase=3;
			break;
		case 3:
			
			// "finish"
			
			canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
			Invoke ("newLevel",1);
			
			break;
		}
		
		
	} 
	
	void newLevel(){
		Application.LoadLevel("game66");
		
	}

	public void DialogDoMask(){

		canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
		Invoke ("newLevel",1);
	}

	public void showBigSpirit(){

		ghostBlue.SetActive(true);
		ghostWhite.SetActive(true);
	}

	public void hideBigSpirit(){

		ghostBlue.SetActive(false);
		ghostWhite.SetActive(false);

		// DialogDoMask sets the mask flag and loads game66 one more second later, so the scene
		// changes about two seconds after this call.
		Invoke("DialogDoMask", 1);
	}




	void secondPart(){
		
		girl.SetActive(true);
		
		Invoke ("showText1",0.5f);
	}
	
	void showText1(){
		Text4a.SetActive(true);
		Invoke ("showMan",1.5f);
	}
	
	void showMan(){
		
		Text4a.SetActive(false);
		Text4b.SetActive(true);

		man.SetActive(true);
		
		Invoke("DialogDoMask", 4.5f);
		
	}
	// Use this for initialization
	void Start () {

		Text4a.SetActive (false);
		Text4b.SetActive (false);
		man.SetActive (false);
		girl.SetActive (false);

		ghostBlue.SetActive (false);
		ghostWhite.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
		
		tajmer+=Time.deltaTime;

		// The thresholds are checked from low to high every frame, so a later block overrides an
		// earlier one for the same object. At tajmer 5, Text4a is switched on by this block and
		// off again by the next.
		if(tajmer>1){
			
			Text4a.SetActive (true);
			girl.SetActive(true);
			
		}
		
		if(tajmer>4){

			Text4a.SetActive(false);
			Text4b.SetActive(true);
			
			man.SetActive(true);
		}

		// Past 9 seconds everything from the first two beats is hidden, and the scene stays empty
		// until the ghosts appear after 10.
		if(tajmer>9){
			
			Text4a.SetActive(false);
			girl.SetActive(false);

			Text4b.SetActive(false);
			man.SetActive(false);
		}
		
		if(tajmer>10){

			ghostBlue.SetActive(true);
			ghostWhite.SetActive(true);
		}
		
		if(tajmer>13){

			ghostBlue.SetActive(false);
			ghostWhite.SetActive(false);
			
		}
		
		if(tajmer>13.5f && oneTime==true){
			
			
			oneTime=false;
		}
		
	}
}
