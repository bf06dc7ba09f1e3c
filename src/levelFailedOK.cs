/*
 * Handles the OK button after a failed level. With lives left, it reloads the current scene; with
 * none, it refills lives, rolls the saved level back to its chapter start and loads main.
 */
using UnityEngine;

public class levelFailedOK : MonoBehaviour {
    public GameObject finishText;
    void Start () {
	
	}

	void Update () {
	
	}

    public void clickMe() {

        // Game77 lowers Vars.currLives each time a level's lives run out.
        if (Vars.currLives <= 0) {
            finishText.GetComponent<levelFailedText>().gmOver = true;
            Vars.currLives = Vars.livesPerChapter;
            print("fin LVL pre: " + Vars.finishedLevel);
            // Example: level 25 gives chapter 2, so the player restarts at 22. Levels 0 to 10
            // give 1.
            int chapter = Vars.finishedLevel / 11;
            if (chapter == 0) {
                Vars.finishedLevel = 1;
            }
            if (chapter > 0) {
                Vars.finishedLevel = chapter * 11;
            }
            print("fin LVL posle: " + Vars.finishedLevel);
            // Saved under MyLevel plus the cPlayer pref, for example MyLevel2 when cPlayer is 2.
            PlayerPrefs.SetInt("MyLevel"+PlayerPrefs.GetInt("cPlayer").ToString(),Vars.finishedLevel);
            PlayerPrefs.Save();
            Application.LoadLevel("main");
            print("Vars.finishedChapter: " + Vars.finishedChapter + " Vars.finishedLevel: " + Vars.finishedLevel);
        } else {
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
