/*
 * Handles the OK button on a mini-game's result panel: clickMe triggers the mask, and afterClick
 * then acts on the win flag, which the game logic clears on a loss. A win advances level and
 * chapter, saves the level under the current player's key and loads the "game" scene. A loss
 * either reloads the scene for a retry or, with no lives left, rolls progress back to a chapter
 * start and returns to "main".
 */
using UnityEngine;

public class FinishedBtn55Ok : MonoBehaviour {

	public GameObject canvasMask;

	public bool win = true;
	
	void Start () {

	}

	void Update () {

	}
	public void clickMe()
	{
		canvasMask.GetComponent<mskControlFirstTime>().doMask = true;

		// afterClick runs 0.66 s later, so the scene change follows the mask trigger instead of
		// happening in the same frame.
		Invoke ("afterClick", 0.66f);
	}

	void afterClick()
	{
		if (win)
		{
            Vars.finishedLevel = Vars.finishedLevel + 1;
            Vars.finishedChapter = Vars.finishedChapter + 1;

            // The key joins "MyLevel" with the player number stored under "cPlayer", so each
            // player keeps a separate saved level.
            PlayerPrefs.SetInt("MyLevel" + PlayerPrefs.GetInt("cPlayer").ToString(), Vars.finishedLevel);
            PlayerPrefs.Save();

            Application.LoadLevel("game");

            Instantiate(Resources.Load("Sounds/g22_winMiniGame"));

			print ("Vars.finishedLevel: "+Vars.finishedLevel);

		}else
		{
			// Out of lives: refill them and move finishedLevel back to a chapter boundary found by
			// integer division by 11.
			if (Vars.currLives <= 0)
			{
				Vars.currLives = Vars.livesPerChapter;

				print ("fin LVL pre: "+Vars.finishedLevel);
				// For example, 27/11 = 2, so the level becomes 22; anything below 11 becomes 1.
				int chapter = Vars.finishedLevel/11;
				if (chapter == 0) {Vars.finishedLevel = 1;}
				if (chapter > 0) {Vars.finishedLevel = chapter*11;}
				print ("fin LVL posle: "+Vars.finishedLevel);


                PlayerPrefs.SetInt("MyLevel" + PlayerPrefs.GetInt("cPlayer").ToString(), Vars.finishedLevel);
                PlayerPrefs.Save();
                Application.LoadLevel("main");
			}else
			{
                Instantiate(Resources.Load("Sounds/g22_lostLife"));

                // Lives remain, so the same scene reloads with saved progress unchanged.
                Application.LoadLevel(Application.loadedLevel);
			}
		}

	}

}
