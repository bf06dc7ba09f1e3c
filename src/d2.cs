/*
 * Runs a two-step dialog: the first click replaces Text2a with Text2b and deda and schedules
 * DialogDoMask for 15 seconds later. Any later click sets the mask's doMask flag and loads game33
 * one second later.
 */
using UnityEngine;

public class d2 : MonoBehaviour {
	int noClick;
	public GameObject Text2a;
	public GameObject Text2b;
	public GameObject canvasMask;
	public GameObject deda;
	float t;
	// Use this for initialization
	void Start () {
		
		Text2b.SetActive (false);
		deda.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
		// t only feeds the debug print in clickme.
		t+=Time.deltaTime;
		
		
	}
	
	public void clickme(){
		
		print("no: "+noClick+" /t: "+t);
		
		
		if(noClick==0){
			Text2b.SetActive (true);
			deda.SetActive (true);
			
			Text2a.SetActive(false);
			Invoke("DialogDoMask", 15);
			
		}
		else{
			canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
			Invoke ("newLevel",1);
		}
		
		noClick++;
	} 
	
	void newLevel(){
		Application.LoadLevel("game33");
		
	}
	
	public void DialogDoMask(){
		
		canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
		Invoke ("newLevel",1);
	}
}
