/*
 * Handles the OK button after a mini-game: clickMe triggers the mask and schedules afterClick 0.66
 * s later. A win stores finishedLevel + 1 for the current player and the incremented chapter under
 * "FinishedChapter", then opens "dialogFinish". A loss retries the scene or, with no lives,
 * refills them, resets to a chapter start and loads "main".
 */
using UnityEngine;

public class FinishedBtnOk77 : MonoBehaviour {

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
            // Only the saved value moves forward; Vars.finishedLevel itself stays unchanged in
            // memory.
            PlayerPrefs.SetInt("MyLevel" + PlayerPrefs.GetInt("cPlayer").ToString(), Vars.finishedLevel + 1);
            PlayerPrefs.Save();

            Vars.finishedChapter = Vars.finishedChapter + 1;
            PlayerPrefs.SetInt("FinishedChapter", Vars.finishedChapter);

            // The mask is found here by the object name "CanvasMask", not through the canvasMask
            // field.
            GameObject.Find("CanvasMask").GetComponent<mskControlFirstTime>().doMask = true;

            Application.LoadLevel("dialogFinish");
        }
        else
        {

            if (Vars.currLives <= 0)
            {
                Vars.currLives = Vars.livesPerChapter;
                print("fin LVL pre: " + Vars.finishedLevel);
                // For example, level 40 gives 40/11 = 3, so progress drops to level 33.
                int chapter = Vars.finishedLevel / 11;
                if (chapter == 0) { Vars.finishedLevel = 1; }
                if (chapter > 0) { Vars.finishedLevel = chapter * 11; }
                print("fin LVL posle: " + Vars.finishedLevel);


                PlayerPrefs.SetInt("MyLevel" + PlayerPrefs.GetInt("cPlayer").ToString(), Vars.finishedLevel);
                PlayerPrefs.Save();
                Application.LoadLevel("main");
            }
            else
            {
                // No sound plays on this retry path.
                Application.LoadLevel(Application.loadedLevel);
            }
        }
	}

}
