/*
 * Drives a two-part mask made of the ImageTop and ImageBot animators, steered by choosing a
 * normalized start time and a speed. On the first Update, both are parked at mid-animation; in the
 * listed scenes they then play on from the middle with an out sound. Setting doMask replays them
 * from the start at 0.66 speed, and the static stopOnMid freezes them once past the middle until
 * contTutorial resumes them. The extra-life panel is also shown once whenever Vars.extraLife is
 * set in the game scene.
 */
using UnityEngine;

public class mskControlFirstTime : MonoBehaviour {

	public GameObject ImageTop;
	public GameObject ImageBot;
    public GameObject panelLEVELINFO;
    public GameObject menuPlay;
    public GameObject panelExtraLife;
	public bool doMask;
    public bool extraLife;
	private bool firstTime=true;

    /// <summary>
    /// Public and static, so any script can set it; contTutorial clears it and resumes both
    /// animators.
    /// </summary>
    public static bool stopOnMid = false;
	
	void Start () {
		ImageTop.SetActive(true);
		ImageBot.SetActive(true);
        if (panelExtraLife != null) {
            panelExtraLife.SetActive(false);
        }
    }

	void Update () {
        // Clearing Vars.extraLife shows the panel once per request; panelExtraLife must be
        // assigned in the game scene.
        if (Vars.extraLife && Application.loadedLevelName == "game") {
            panelExtraLife.SetActive(true);
            Vars.extraLife = false;
        }

		if (firstTime) {
			firstTime = false;
			ImageTop.GetComponent<Animator> ().Play (0, -1, .5f);
			ImageBot.GetComponent<Animator> ().Play (0, -1, .5f);
			ImageTop.GetComponent<Animator> ().speed = 0f;
			ImageBot.GetComponent<Animator> ().speed = 0f;
			if (Application.loadedLevelName == "dialog"  || Application.loadedLevelName == "dialog33" ||
			   Application.loadedLevelName == "dialog44"  || Application.loadedLevelName == "dialog55" ||
			   Application.loadedLevelName == "dialog66"  || Application.loadedLevelName == "dialog77" ||
			   Application.loadedLevelName == "dialogFinish" || Application.loadedLevelName == "game11" ||
			   Application.loadedLevelName == "game22" || Application.loadedLevelName == "game33" ||
			   Application.loadedLevelName == "game44" || Application.loadedLevelName == "game55" ||
			   Application.loadedLevelName == "game66" || Application.loadedLevelName == "game77" ||
			   Application.loadedLevelName == "end_demo") {
                Instantiate(Resources.Load("Sounds/fx_tutorial_out"));
				ImageTop.GetComponent<Animator> ().Play (0, -1, .5f);
				ImageBot.GetComponent<Animator> ().Play (0, -1, .5f);
				ImageTop.GetComponent<Animator> ().speed = 1f;
				ImageBot.GetComponent<Animator> ().speed = 1f;
			}
		}

		if (doMask) {
            
            Instantiate(Resources.Load("Sounds/fx_tutorial_in"));
			ImageTop.GetComponent<Animator> ().Play (0, -1, 0f);
			ImageBot.GetComponent<Animator> ().Play (0, -1, 0f);
			ImageTop.GetComponent<Animator> ().speed = .66f;
			ImageBot.GetComponent<Animator> ().speed = .66f;
			doMask = false;
		}

        if (stopOnMid) {
            AnimatorStateInfo stateInfo = ImageTop.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
            // normalizedTime exceeds 1 once the clip has played through, so %1 keeps the position
            // within the current cycle: 1.6 gives 0.6, which is past the middle and stops both
            // animators.
            float normalizedTime = stateInfo.normalizedTime%1;
            if (normalizedTime > 0.5f) {
                ImageTop.GetComponent<Animator>().speed = 0f;
                ImageBot.GetComponent<Animator>().speed = 0f;
            }
        }

    }

    private void newLevel() {
        menuPlay.SetActive(true);
    }
    /// <summary>
    /// Restarts the mask from its middle at full speed and hides menuPlay, which newLevel shows
    /// again 0.1 seconds later.
    /// </summary>
    public void contMask() {
		ImageTop.SetActive (true);
		ImageBot.SetActive (true);
		ImageTop.GetComponent<Animator> ().Play (0, -1, .5f);
		ImageBot.GetComponent<Animator> ().Play (0, -1, .5f);
		ImageTop.GetComponent<Animator> ().speed = 1f;
		ImageBot.GetComponent<Animator> ().speed = 1f;
        menuPlay.SetActive(false);
        Invoke("newLevel",0.1f);
    }

    public void contTutorial() {
        Instantiate(Resources.Load("Sounds/fx_tutorial_out"));
        stopOnMid = false;
        ImageTop.GetComponent<Animator>().speed = 1f;
        ImageBot.GetComponent<Animator>().speed = 1f;
    }
}
