/*
 * Handles the mini-game's OK button: it masks the screen, waits 0.66 s, then on a win advances and
 * saves the level and loads "game". On a loss it reloads the current scene, or, with no lives
 * left, refills lives, rewinds the saved level and loads "main". Game22Logic clears win when moves
 * run out.
 */
using UnityEngine;

public class FinishedBtn22Ok : MonoBehaviour {
	

	public GameObject canvasMask;
	public bool win = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickMe(){
		canvasMask.GetComponent<mskControlFirstTime>().doMask = true;
		Invoke("afterClick",0.66f);
	}

	void afterClick(){

		if (win == true) {
			Vars.finishedLevel ++;
			Vars.finishedChapter++;
			PlayerPrefs.SetInt("MyLevel"+PlayerPrefs.GetInt("cPlayer").ToString (),Vars.finishedLevel);	
			PlayerPrefs.Save();
			Application.LoadLevel("game");

			Instantiate(Resources.Load("Sounds/g22_winMiniGame"));
			print ("Vars.finishedLevel: "+Vars.finishedLevel);
			
		}else{

			if (Vars.currLives <= 0) {
				Vars.currLives = Vars.livesPerChapter;
				print ("fin LVL pre: "+Vars.finishedLevel);
				// Chapters span 11 levels: level 25 gives chapter 2 and rewinds to 22, while any
				// level below 11 rewinds to 1.
				int chapter = Vars.finishedLevel/11;
				if (chapter == 0) {
					Vars.finishedLevel = 1;

				}
				if (chapter > 0) {
					Vars.finishedLevel = chapter*11;
				}
				print ("fin LVL posle: "+Vars.finishedLevel);
				PlayerPrefs.SetInt("MyLevel"+PlayerPrefs.GetInt("cPlayer").ToString (),Vars.finishedLevel);	
				PlayerPrefs.Save();
				Application.LoadLevel("main");
				}else{
					Instantiate(Resources.Load("Sounds/g22_lostLife"));
					Application.LoadLevel(Application.loadedLevel);
				}
		}
	}

}
