/*
 * Runs a two-step dialog: the first click shows back2 and Text2b in place of Text2a and schedules
 * DialogDoMask for 4.5 seconds later. Any later click sets the mask's doMask flag and loads game44
 * one second later.
 */
using UnityEngine;

public class d3 : MonoBehaviour {
	int noClick;
	public GameObject Text2a;
	public GameObject Text2b;
	public GameObject back2;
	public GameObject canvasMask;
	float t;
	// Use this for initialization
	void Start () {
		
		Text2b.SetActive (false);
		back2.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
		// t only feeds the debug print in clickme.
		t+=Time.deltaTime;
		
		
	}
	
	public void clickme(){
		
		print("no: "+noClick+" /t: "+t);
		
		
		if(noClick==0){
			back2.SetActive (true);
			Text2b.SetActive (true);
			Text2a.SetActive(false);
			Invoke("DialogDoMask", 4.5f);
			
		}
		else{
			canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
			Invoke ("newLevel",1);
		}
		
		noClick++;
	} 
	
	void newLevel(){
		Application.LoadLevel("game44");
		
	}
	
	public void DialogDoMask(){
		
		canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
		Invoke ("newLevel",1);
	}
}
