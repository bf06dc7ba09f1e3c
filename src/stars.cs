/*
 * Sets this image's star sprite for the finished level every frame. Below level 6, the number of
 * moves left, capped at 3, picks the sprite. From level 6 on, the score is compared against the
 * current player's three thresholds for that level.
 */
using UnityEngine;

public class stars : MonoBehaviour {

	public Sprite [] sprajt;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Vars.finishedLevel<6){
			
			if(Vars.currMovesLeft>3){
				// The cap changes Vars.currMovesLeft itself, not only the index used here.
				Vars.currMovesLeft=3;
			}
			
			GetComponent<UnityEngine.UI.Image>().sprite=sprajt[Vars.currMovesLeft];
			
			
		}else{

			starsing();
		}

		print("finL: "+Vars.finishedLevel+" /currMoves: "+Vars.currMovesLeft);

	}

void starsing(){


		// The checks run in order and each threshold that is met overwrites the sprite. A score
		// that meets thresholds 0 and 1 but not 2 ends on sprajt[2].
		if(LevelManager.Score>=Vars.cPlayerLvlScores[0,Vars.finishedLevel]){
			GetComponent<UnityEngine.UI.Image>().sprite=sprajt[1];
		}else{
			GetComponent<UnityEngine.UI.Image>().sprite=sprajt[0];
		}
		if(LevelManager.Score>=Vars.cPlayerLvlScores[1,Vars.finishedLevel]){
			GetComponent<UnityEngine.UI.Image>().sprite=sprajt[2];
		}
		
		if(LevelManager.Score>=Vars.cPlayerLvlScores[2,Vars.finishedLevel]){
			GetComponent<UnityEngine.UI.Image>().sprite=sprajt[3];
		}
	}
}
