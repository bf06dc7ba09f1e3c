/*
 * Drives the result-panel OK button for one mini-game: clickMe triggers the mask and schedules
 * afterClick 0.66 s later. On a win the level is pinned to 66 and then advanced to 67, the chapter
 * is incremented and the level is saved for the player in "cPlayer" before "game" loads. On a loss
 * it retries the scene or, with no lives, resets to a chapter start and loads "main".
 */
using UnityEngine;

public class FinishedBtn66Ok : MonoBehaviour {

	public GameObject canvasMask;

	public bool win = true;

	void Start () {

	}

	void Update () {

	}
	public void clickMe()
	{
		canvasMask.GetComponent<mskControlFirstTime>().doMask = true;

		Invoke ("afterClick", 0.66f);
	}

	void afterClick()
	{
		if (win)
		{
            // Overwrites whatever level was current, so a win here always saves 67.
            Vars.finishedLevel = 66;
            Vars.finishedLevel = Vars.finishedLevel + 1;
            Vars.finishedChapter = Vars.finishedChapter + 1;

            PlayerPrefs.SetInt("MyLevel" + PlayerPrefs.GetInt("cPlayer").ToString(), Vars.finishedLevel);

            PlayerPrefs.Save();

            Application.LoadLevel("game");

            Instantiate(Resources.Load("Sounds/g22_winMiniGame"));

			print ("Vars.finishedLevel: "+Vars.finishedLevel);

		}else
		{
			if (Vars.currLives <= 0)
			{
				Vars.currLives = Vars.livesPerChapter;

				print ("fin LVL pre: "+Vars.finishedLevel);
				// Integer division: with level 66, 66/11 = 6 gives 66; with level 5, 5/11 = 0
				// falls back to level 1.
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

                Application.LoadLevel(Application.loadedLevel);
			}
		}

	}

}
