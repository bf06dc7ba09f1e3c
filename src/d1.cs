/*
 * Steps an intro dialog through three clicks: the first swaps the opening texts for Text22A, the
 * second shows the back image, balloon and Text2b and schedules DialogDoMask for 15 seconds later,
 * and the third exits at once. Exiting sets the canvas mask's doMask flag and loads game11 one
 * second later.
 */
using UnityEngine;

public class d1 : MonoBehaviour {
	int noClick;
	public GameObject ImageBack;
	public GameObject ImageBalon;
	public GameObject Text2b;

	public GameObject canvasMask;

	public GameObject Text21;
	public GameObject Text22;
	public GameObject Text22A;

	float t;
	// Use this for initialization
	void Start () {
		Text21.SetActive(true);
		Text22.SetActive(true);
		Text22A.SetActive(false);

		ImageBack.SetActive (false);
		ImageBalon.SetActive (false);
		Text2b.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update () {

		// t only feeds the debug print in clickme.
		t+=Time.deltaTime;

	
	}

	public void clickme(){
		
		print("no: "+noClick+" /t: "+t);
		
		
		switch(noClick){
		case 0:
			Text21.SetActive(false);
			Text22.SetActive(false);
			Text22A.SetActive(true);
			noClick++;
			break;
		case 1:
			ImageBack.SetActive (true);
			ImageBalon.SetActive (true);
			Text2b.SetActive (true);

			Invoke("DialogDoMask", 15);
			noClick++;
		
			break;
		// noClick is not advanced here, so every further click repeats the mask-and-load step.
		case 2:
			
			canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
			Invoke ("newLevel",1);
			
			break;
		}
		
		
	} 

	void newLevel(){
		Application.LoadLevel("game11");
		
	}

	public void DialogDoMask(){
		
		canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
		Invoke ("newLevel",1);
	}
}
