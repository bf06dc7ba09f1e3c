/*
 * Keeps the player panel in step with the shared player data in Vars. Each frame, Update shows
 * only the buttons for slots with real names and marks the selected slot. renameselected and
 * resetInputs swap name labels for input fields. deletePLayer removes the selected player through
 * the sorting coroutine, which shifts later players down one slot, saves names and score arrays
 * again and rebuilds the top list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class panelPlayerLogic : MonoBehaviour {

	/// <summary>
	/// The arrays are indexed by player slot; Update reads six entries of playersBtn.
	/// </summary>
	public GameObject[] playersBtn;
	public GameObject[] selectedBtn;
	public GameObject[] tekstsImena;
	public GameObject[] inputTekst;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each button starts hidden. A slot up to noPlayers is shown only if its name is not null
		// and contains neither "Empty" nor "Player", so slot 0 with "Player 0" stays hidden and
		// gets PlayerNumber -1.
		for (int i=0;i<6;i++){
			playersBtn[i].SetActive(false);
			if (i<Vars.noPlayers+1){
			if (Vars.playerName[i]==null||Vars.playerName[i].Contains("Empty")||Vars.playerName[i].Contains("Player")) {playersBtn[i].GetComponent<choosePlayer>().PlayerNumber=-1;}
			else{
				playersBtn[i].SetActive(true);
				playersBtn[i].GetComponent<choosePlayer>().PlayerNumber=i;
			}
			}	//deaktiviraj one koji nisu popunjeni
		}
		// selectedBtn needs noPlayers + 1 entries; only the entry at selectedPlayer is shown.
		for (int i=0;i<Vars.noPlayers+1;i++){
			selectedBtn[i].SetActive(false);
			if (i==Vars.selectedPlayer){selectedBtn[i].SetActive(true);}
		}
	}

	/// <summary>
	/// Hides the selected slot's label, shows and focuses its input field, and copies the label
	/// text into the input's child "TextInputa".
	/// </summary>
	public void renameselected(){
		tekstsImena[Vars.selectedPlayer].SetActive(false);
		inputTekst[Vars.selectedPlayer].SetActive(true);
		inputTekst[Vars.selectedPlayer].GetComponent<InputField>().ActivateInputField();
		inputTekst[Vars.selectedPlayer].transform.Find("TextInputa").GetComponent<Text>().text=tekstsImena[Vars.selectedPlayer].GetComponent<Text>().text;
	}

	public void resetInputs(){
		for (int i=1;i<Vars.noPlayers;i++){
			tekstsImena[i].SetActive(true);
			inputTekst[i].SetActive(false);
		}	
	}
	public void deletePLayer(){
		// At least three names are needed: the slot 0 placeholder and two players, so one player
		// always remains.
		if (Vars.playerName.Count <3){return;}

		StartCoroutine(sorting());

	}
	 /// <summary>
	 /// Copies the totals and the 100 level scores for slots 0 to noPlayers into lists first. Slot
	 /// 0 gets an empty score list, so list indices match slot numbers.
	 /// </summary>
	 IEnumerator sorting(){
		btnTopList.lista.Clear();
		
		List<int> tempSumaScore = new List<int>();

		List<List<int>> tempScores = new List<List<int>>();

		for (int t=0;t<Vars.noPlayers+1;t++){
			List<int> sublist = new List< int >();

			tempSumaScore.Add(Vars.score[t]);

			for (int j=0;j<100;j++){
				switch(t){
					case 1: sublist.Add(Vars.playerScores_1[j]);break;
					case 2: sublist.Add(Vars.playerScores_2[j]);break;
					case 3: sublist.Add(Vars.playerScores_3[j]);break;
					case 4: sublist.Add(Vars.playerScores_4[j]);break;
					case 5: sublist.Add(Vars.playerScores_5[j]);break;
					default:break;
				}
			}
			tempScores.Add(sublist);	
		}		
		////////////////////////////////
		Vars.noPlayers--;
		print("sada ima "+Vars.noPlayers+" aktivnih igrača!");
		PlayerPrefs.SetInt("noPlayers",Vars.noPlayers);

		for (int i=0;i<6;i++){
			Vars.score[i]=0;
		}
		for (int i=0;i<Vars.playerName.Count;i++){
			print ("rezultat prepiske pre: "+i+" - "+Vars.playerName[i]);
		}

		// The rest of the work runs on the next frame.
		yield return null;
		print ("remove: "+Vars.selectedPlayer);
		// With players 1, 2 and 3 and slot 2 selected, the data of old player 3 moves to index 2
		// in every list, and player 3's data ends up in the saved slot 2 arrays.
		tempSumaScore.RemoveAt(Vars.selectedPlayer);
		tempScores.RemoveAt(Vars.selectedPlayer);

		Vars.playerName.RemoveAt(Vars.selectedPlayer);
		for (int i=0;i<Vars.playerName.Count;i++){
			print ("rezultat prepiske posle: "+i+" - "+Vars.playerName[i]);
		}
		for (int i=0;i<tempSumaScore.Count;i++){
			Vars.score[i]=tempSumaScore[i];
		}

		for (int i=0;i<Vars.noPlayers+1;i++){
			PlayerPrefs.SetString("PlayerName_"+i.ToString(),Vars.playerName[i]);
			print("upisana imena: "+Vars.playerName[i]);
		}

		// Runs after noPlayers is decremented, so only the remaining slots are rewritten from the
		// shifted lists.
		for (int i=0;i<Vars.noPlayers+1;i++){
			switch(i){
				case 1:Vars.playerScores_1=tempScores[i].ToArray();PlayerPrefsX.SetIntArray("playerScores_"+1,Vars.playerScores_1);print("upis Vars.playerScores_"+i+" :"+Vars.playerScores_1);break;
				case 2:Vars.playerScores_2=tempScores[i].ToArray();PlayerPrefsX.SetIntArray("playerScores_"+2,Vars.playerScores_2);print("upis Vars.playerScores_"+i+" :"+Vars.playerScores_2);break;
				case 3:Vars.playerScores_3=tempScores[i].ToArray();PlayerPrefsX.SetIntArray("playerScores_"+3,Vars.playerScores_3);print("upis Vars.playerScores_"+i+" :"+Vars.playerScores_3);break;
				case 4:Vars.playerScores_4=tempScores[i].ToArray();PlayerPrefsX.SetIntArray("playerScores_"+4,Vars.playerScores_4);print("upis Vars.playerScores_"+i+" :"+Vars.playerScores_4);break;
				case 5:Vars.playerScores_5=tempScores[i].ToArray();PlayerPrefsX.SetIntArray("playerScores_"+5,Vars.playerScores_5);print("upis Vars.playerScores_"+i+" :"+Vars.playerScores_5);break;
				default:break;
			}
		}
		// Every slot above the new count is given this same zeroed array instance and an empty
		// saved name.
		int[] emptyArr = new int[100];
		for (int i=Vars.noPlayers+1;i<6;i++){
			PlayerPrefs.SetString("PlayerName_"+i.ToString(),string.Empty);
			
			switch(i){
				case 1:Vars.playerScores_1=emptyArr;PlayerPrefsX.SetIntArray("playerScores_"+1,Vars.playerScores_1);break;
				case 2:Vars.playerScores_2=emptyArr;PlayerPrefsX.SetIntArray("playerScores_"+2,Vars.playerScores_2);break;
				case 3:Vars.playerScores_3=emptyArr;PlayerPrefsX.SetIntArray("playerScores_"+3,Vars.playerScores_3);break;
				case 4:Vars.playerScores_4=emptyArr;PlayerPrefsX.SetIntArray("playerScores_"+4,Vars.playerScores_4);break;
				case 5:Vars.playerScores_5=emptyArr;PlayerPrefsX.SetIntArray("playerScores_"+5,Vars.playerScores_5);break;
				default:break;
			}
		}
		PlayerPrefsX.SetIntArray("scoreLista",Vars.score);

		// After a delete, player 1 becomes selected and saved as "cPlayer".
		Vars.tempScoreArr = Vars.playerScores_1;
		Vars.selectedPlayer=1;
		PlayerPrefs.SetInt("cPlayer",1);
			
			for (int i=0;i<Vars.playerName.Count;i++){
				btnTopList.lista.Add(new scoreList(Vars.playerName[i],Vars.score[i]));
			}
			
			// Sorts the rebuilt top list in ascending order of power.
			btnTopList.lista.Sort ((scoreList x, scoreList y) => x.power.CompareTo(y.power));
	}


}
