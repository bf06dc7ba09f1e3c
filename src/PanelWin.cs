/*
 * On a win, g1PanelWin saves the next level for the current player, advances finishedChapter and
 * starts the mask. It then loads "dialogFinish" when the static finalWin flag is set, clearing the
 * flag, and "game" otherwise. callMask only starts the mask.
 */
using UnityEngine;


public class PanelWin : MonoBehaviour {
	public GameObject canvasMask;
    public static bool finalWin=false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void g1PanelWin(){
			PlayerPrefs.SetInt("MyLevel"+PlayerPrefs.GetInt("cPlayer").ToString(),Vars.finishedLevel+1);
			PlayerPrefs.Save();
			Vars.finishedChapter ++;
			PlayerPrefs.SetInt("FinishedChapter",Vars.finishedChapter);
			GameObject.Find("CanvasMask").GetComponent<mskControlFirstTime>().doMask=true;
            if (finalWin) 
			{
				Application.LoadLevel("dialogFinish");
				finalWin=false;
			}
            else
			{
				Application.LoadLevel("game");
			}


    }
	
	public void callMask(){
		canvasMask.GetComponent<mskControlFirstTime>().doMask=true;
	}

}
