/*
 * Shows a tutorial image for Vars.finishedLevel: while newTutorial is set and imgNumber holds a
 * picture index for that level, Update restarts the animation, pauses the mask midway and shows
 * image, button and panel. hideElements sets that level's entry to -1, so Update keeps them
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelImage : MonoBehaviour {

	public Sprite[] pictures;

	public int[] imgNumber;

	public GameObject myImg;

	public GameObject myBtn;

	public GameObject panelHTut;

	public GameObject topMask;

	public Animator anim;

	public static int cNumber = 0;

	public bool newTutorial = true;

	private int currLvl = -1;

	// Use this for initialization
	void Start () {	
	}

	// Update is called once per frame
	void Update () {
		currLvl = Vars.finishedLevel;

		// Levels above 26 are ignored, so imgNumber needs at least 27 entries.
		if(currLvl > 26) return;

		if(imgNumber[currLvl] > -1 &&  newTutorial){
			anim.Play(0,-1,0f);

            mskControlFirstTime.stopOnMid = true;

			newTutorial = false;
			myImg.SetActive(true);
			myBtn.GetComponent<tutorialGoBtn>().delay = true;
			myBtn.SetActive(true);
			panelHTut.SetActive(true);
			myImg.GetComponent<Image>().sprite = pictures[imgNumber[Vars.finishedLevel]];

		}

		if(imgNumber[Vars.finishedLevel] == -1){
			hideElements();
		}
	}//update


		public void hideElements(){
		imgNumber[currLvl] = -1;
		myImg.SetActive(false);
		myBtn.SetActive(false);
		panelHTut.SetActive(false);
		}

}
