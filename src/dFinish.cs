/*
 * Ends the closing dialog. The first click swaps t1 for t2. The second click masks the canvas and,
 * a second later, records level 1 as finished for the current player, advances the finished
 * chapter and loads main. Later clicks do nothing.
 */
using UnityEngine;

public class dFinish : MonoBehaviour {
	int noClick;
	public GameObject canvasMask;
	public GameObject t1;
	public GameObject t2;
	float tajmer;

	bool oneTime=true;
	// Use this for initialization
	void Start () {

		t2.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {

	}
	public void clickme(){
		
		switch(noClick){
		case 0:
			t1.SetActive(false);
			t2.SetActive(true);
			noClick=1;
			break;
		case 1:
			canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
			Invoke ("newLevel",1);
			noClick=2;
		break;
		case 2:
			break;



		}

		
	} 

	void newLevel(){
	
	    // change finished level

		Vars.finishedLevel=1;
		// The key is MyLevel followed by the number stored under cPlayer.
		PlayerPrefs.SetInt("MyLevel"+PlayerPrefs.GetInt("cPlayer"), Vars.finishedLevel);
		PlayerPrefs.Save();

		Vars.finishedChapter++;

		PlayerPrefs.SetInt("FinishedChapter",Vars.finishedChapter);

		Application.LoadLevel("main");

	}
}
