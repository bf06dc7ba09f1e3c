/*
 * Plays a timed dialog scene driven by tajmer. Update steps through three texts with the girl and
 * man, reveals the kamenje and sjaj objects one by one with coroutines, then shows the mouth. At
 * 29 seconds it calls clickme in phase 3 to mask the canvas and load game77. Clicks move the timer
 * forward to the next beat, and hideBigSpirit starts a separate Invoke chain that also ends in
 * DialogDoMask.
 */
using UnityEngine;
using System.Collections;

public class d6 : MonoBehaviour {
	int noClick;
	
	
	
	
	public GameObject Text6a;
	public GameObject Text6b;
	public GameObject Text6c;
	public GameObject man;
	public GameObject girl;
	public GameObject canvasMask;

	public GameObject mouth;

	public GameObject [] kamenje;
	public GameObject [] sjaj;
	int phase;
	
	float tajmer;
	bool oneTime=true;
	public void clickme(){
		switch(phase){
			
		case 0:
			// Clicks skip ahead: 4 seconds to the man, 14 seconds to the third text, 19 seconds to
			// the exit beat; a timeline already past that beat is not set back.
			tajmer=Mathf.Max(tajmer,4f);
			phase=1;
			break;
		case 1:
			tajmer=Mathf.Max(tajmer,14f);
			phase=2;
			break;
		case 2:
			tajmer=Mathf.Max(tajmer,19f);
			phase=3;
			break;
		case 3:
			// Moving to phase 4 leaves the switch with no matching case, so any click after the
			// finish does nothing.
			phase=4;
			// "finish"
			
			canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
			Invoke ("newLevel",1);
			
			break;
		}

		
	} 
	
	void newLevel(){
		Application.LoadLevel("game77");
		
	}
	
	public void DialogDoMask(){
		
		canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
		Invoke ("newLevel",1);
	}
	
	public void showBigSpirit(){
		
	}

	/// <summary>
	/// Chain timing: the girl appears after 1 s, Text6a 0.5 s later, then the man and Text6b 1.5 s
	/// after that, and DialogDoMask 4.5 s later loads game77 one more second on.
	/// </summary>
	public void hideBigSpirit(){

		Invoke("secondPart", 1);
	}

	void secondPart(){

		girl.SetActive(true);

		Invoke ("showText1",0.5f);
	}

	void showText1(){
		Text6a.SetActive(true);
		Invoke ("showMan",1.5f);
	}
	
	void showMan(){
		
		Text6a.SetActive(false);
		Text6b.SetActive(true);
		
		man.SetActive(true);
		
		Invoke("DialogDoMask", 4.5f);
		
	}
	// Use this for initialization
	void Start () {
		
		mouth.SetActive (false);
		Text6a.SetActive (false);
		Text6b.SetActive (false);
		Text6c.SetActive (false);
		man.SetActive (false);
		girl.SetActive (false);
		
		for(int i=0;i<kamenje.Length;i++){
			kamenje[i].SetActive(false);
			
		}

		for(int i=0;i<sjaj.Length;i++){
			sjaj[i].SetActive(false);
			
		}

	}
	
	// Update is called once per frame
	void Update () {
		
		
		tajmer+=Time.deltaTime;
		
		if(tajmer>1){
			
			Text6a.SetActive (true);
			girl.SetActive(true);
			
		}
		
		if(tajmer>4){

			
			Text6a.SetActive(false);
			Text6b.SetActive(true);
			
			man.SetActive(true);
		}

		if(tajmer>14){
			Text6a.SetActive(false);
			Text6b.SetActive(false);
			Text6c.SetActive(true);
		}

		if(tajmer>19){
			Text6c.SetActive(false);
			girl.SetActive(false);
			man.SetActive(false);
		}
		// Every frame past 20 seconds starts one new coroutine per element. Each waits index × 0.3
		// seconds before activating, so stone 3 appears 0.9 s after the first frame past 20, and
		// later repeats only re-activate objects that are already on.
		if(tajmer>20){
			
			for(int i=0;i<kamenje.Length;i++){
				
				StartCoroutine(show(i));
				
			}
			
		}

		if(tajmer>23){
			
			for(int i=0;i<sjaj.Length;i++){
				
				StartCoroutine(showsjaj(i));
				
			}
			
		}

		if(tajmer>26){
			
			mouth.SetActive(true);
		}
		
		// oneTime makes the automatic exit run once. Setting phase to 3 first makes clickme take
		// the finish branch whatever the click count was.
		if(tajmer>29 && oneTime==true){
			
			oneTime=false;
			phase=3;
			clickme();
		}
		
	}
	
	/// <summary>
	/// sec is both the delay multiplier and, cast to int, the array index, so callers pass whole
	/// element indices within the array's bounds.
	/// </summary>
	IEnumerator show(float sec) {
		float speed = 0.3f;
		
		
		yield return new WaitForSeconds(sec*speed);
		
		kamenje[(int)sec].SetActive(true);
	}
	IEnumerator showsjaj(float sec) {
		float speed = 0.3f;
		
		
		yield return new WaitForSeconds(sec*speed);
		
		sjaj[(int)sec].SetActive(true);
	}
}
