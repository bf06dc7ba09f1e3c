/*
 * Runs the OK button on the end-of-level panel. A click starts the screen mask, and 0.66 s later
 * afterClick acts on the win flag. On a win it saves finishedLevel + 1 for the current player,
 * advances the chapter and loads "game". On a loss it reloads the current scene while chapter
 * lives remain; once they are used up, it refills them, rolls the saved level back and loads
 * "main". MemoryGame sets win to false when the player runs out of tries.
 */
using UnityEngine;


public class FinishedBtnOk : MonoBehaviour {

	public GameObject canvasMask;
	public bool win=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickMe(){
		canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
		// Unity finds afterClick by name and calls it 0.66 s after the mask is switched on.
		Invoke("afterClick",0.66f);
	}

		void afterClick(){
			if (win){
				// The save key joins "MyLevel" and the current player number from "cPlayer", so
				// each player keeps their own level.
				PlayerPrefs.SetInt("MyLevel"+PlayerPrefs.GetInt("cPlayer").ToString(),Vars.finishedLevel+1);
				PlayerPrefs.Save();
				Vars.finishedChapter ++;
			PlayerPrefs.SetInt("FinishedChapter",Vars.finishedChapter);
			GameObject.Find ("CanvasMask").GetComponent<mskControlFirstTime>().doMask=true;
				Application.LoadLevel("game");

			}
			else {
				if (Vars.currLives<=0){
					Vars.currLives=Vars.livesPerChapter;
                    print("fin LVL pre: "+Vars.finishedLevel);
                    // Chapters are 11 levels, e.g. 25/11 = 2 gives level 22, while under 11 resets
                    // to 1.
                    int chapter = Vars.finishedLevel / 11;
                    if (chapter == 0)
                    {
                        Vars.finishedLevel = 1;
                    }
                    if (chapter > 0){
                        Vars.finishedLevel=chapter*11;
                    }
                    print("fin LVL posle: " + Vars.finishedLevel);
					PlayerPrefs.SetInt("MyLevel"+PlayerPrefs.GetInt("cPlayer").ToString(),Vars.finishedLevel);
					PlayerPrefs.Save ();
					Application.LoadLevel("main");
				}
				else
				{
				Application.LoadLevel(Application.loadedLevel);
				}
					
			}

		}

}
