/*
 * Keeps per-level best scores for the finish screen. When refreshData is set, the next Update
 * raises Vars.reachedLevel to the finished level if it is higher. It then picks the current
 * player's score array, stores LevelManager.Score for the finished level if that beats the old
 * entry, and saves the array under playerScores_ plus the player number.
 */
using UnityEngine;

public class finishScreenRefreshData : MonoBehaviour {

	public bool refreshData;

	/// <summary>
	/// This array is indexed by level number. refData points it at the current player's array, so
	/// for players 1 to 5 writes land directly in that array.
	/// </summary>
	public int [] tempArr=new int[101];

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(refreshData==true){

			// refresh reached level

			if(Vars.finishedLevel>Vars.reachedLevel){
				
				Vars.reachedLevel=Vars.finishedLevel;
			}

			refData();
			// Clearing the flag limits the work to one refresh per request.
			refreshData=false;
		}

	}


	void refData(){
		
		switch(Vars.currentPlayer){
			
		case 1:
			tempArr=Vars.playerScores_1;
			break;
		case 2:
			tempArr=Vars.playerScores_2;
			break;
		case 3:
			tempArr=Vars.playerScores_3;
			break;
		case 4:
			tempArr=Vars.playerScores_4;
			break;
		case 5:
			tempArr=Vars.playerScores_5;
			break;
			
		// For any other player number, tempArr keeps whatever array it held and is still saved
		// under that number.
		default:
			break;
			
		}

		if(tempArr[Vars.finishedLevel]<LevelManager.Score){
			  
			tempArr[Vars.finishedLevel]=LevelManager.Score;
		}

		
		switch(Vars.currentPlayer){
			
		case 1:
			Vars.playerScores_1=tempArr;
			break;
		case 2:
			Vars.playerScores_2=tempArr;
			break;
		case 3:
			Vars.playerScores_3=tempArr;
			break;
		case 4:
			Vars.playerScores_4=tempArr;
			break;
		case 5:
			Vars.playerScores_5=tempArr;
			break;
			
		default:
			break;
			
		}
		
		
		Vars.tempScoreArr=tempArr;

		
		PlayerPrefsX.SetIntArray("playerScores_"+Vars.currentPlayer, Vars.tempScoreArr);
		
		
	}


}
