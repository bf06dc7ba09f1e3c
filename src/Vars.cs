/*
 * Holds the game's shared state as static fields (language, players, levels, lives, scores) that
 * other scripts read and write. Awake points the level map at the level after finishedLevel. Start
 * first launches a coroutine that parses a bundled XML resource into cPlayerLvlScores. Then, once
 * per run as guarded by oneTime, it loads saved players and their score arrays from PlayerPrefs,
 * counts reached levels and opens the first-name panel when no players exist. Every Start ends by
 * reloading finishedLevel for the current player, and Update holds debug keys that dump lists or
 * write starsScore out as XML.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using UnityEngine.UI;
using Assets.Plugins.SmartLevelsMap.Scripts;

public class Vars : MonoBehaviour{

 // --------CRITICAL NICE TO HAVE OPTIONS --
	public GameObject firstInputObj;
	public GameObject inputFieldFirstInput;

	// extra life magikom providere
	public static bool extraLife = false;
	public Vector3[] starsScore;

	// zajednicki resursi

	// jezik: 1-eng 2-srb 3-ger 4-fra
	public static int language = 1;

	// file writter za cuvanje levele-starsScore
	private StreamWriter writer;

	public static int splashNo = 1;
	//XML container
	public static string[] jezik =  new string[] {"", "eng" , "srb", "ger", "fra"};
	/// <summary>
	/// Each entry holds a key at index 0 and its text at index 1, the pairs read_lok searches.
	/// </summary>
	public static List<List<string>> word = new List<List<string>>();
	private XmlDocument xmlDoc;

	public static int noPlayers 		= 0;
	public static int currentPlayer		= 0;
	public static int selectedPlayer	= 1;

	public static int finishedLevel		= 1;
	public static int reachedLevel		= 1;
	/// <summary>
	/// Keeps the highest finishedLevel seen during the first Start.
	/// </summary>
	public static int dontFORGETfinishedLevel		= 1;

	public static bool restartLevel		= false;

	public static int finishedChapter	= 0;

	public static int currLives			= 5;
	public static int currMovesLeft		= 5;
	public static int livesPerChapter	= 5;

	public static bool pausedGame		= false;

	public static bool blockDrag		= false;



	public static bool musicOn			= true;

	public static bool fxsound			= true;

	public static List<string> playerName			= new List<string>();
	public static List<int> playerNumber			= new List<int>();

	/// <summary>
	/// Static, so it keeps its value across scene reloads and the loading block in Start runs once
	/// per run.
	/// </summary>
	public static bool oneTime = true;

	public static float tBlock 			= 0;
	public static float finishLevel 		= 0;
	public static int[] score = new int[6];


	/// <summary>
	/// Three rows, one per comma-separated value, by up to 100 levels, as ReadXml fills them from
	/// each line of the resource.
	/// </summary>
	public static int[,] cPlayerLvlScores = new int[3,100];
	public static int[] playerScores_1 = new int[101];
	public static int[] playerScores_2 = new int[101];
	public static int[] playerScores_3 = new int[101];
	public static int[] playerScores_4 = new int[101];
	public static int[] playerScores_5 = new int[101];
	public static int[] tempScoreArr = new int[101];

	// 0-name 1-id-level 2-score-stars
	public static List<List<string>> levelsScore = new List<List<string>>();

	// Use this for initialization
	public void Awake(){
		// Awake runs before Start, so this uses the static value already held rather than the one
		// Start reloads; with the default 1, currLevel becomes 2.
		MapLevel.currLevel = Vars.finishedLevel + 1;
	}

	void Start () {

// Read READ points for created tutorial levels
		readData();

		if(oneTime){
			oneTime = false;
			for(int i =0;i<100;i++){
				playerScores_1[i] = 0;
				playerScores_2[i] = 0;
				playerScores_3[i] = 0;
				playerScores_4[i] = 0;
				playerScores_5[i] = 0;
				tempScoreArr[i] = 0;
			}

			// PlayerPrefs.GetInt returns 0 for a missing key, so any positive cPlayer means player
			// data was saved before.
			if(PlayerPrefs.GetInt("cPlayer") > 0){
		//Current Player
				currentPlayer = PlayerPrefs.GetInt("cPlayer");
				selectedPlayer = currentPlayer;

				score = PlayerPrefsX.GetIntArray("scoreLista");
				noPlayers = PlayerPrefs.GetInt("noPlayers");
		//Player Names
				for(int i=0;i<noPlayers+1;i++){
					// Reads slots 0 to noPlayers inclusive, so noPlayers 3 reads PlayerName_0 to
					// PlayerName_3; an empty name is skipped along with its number.
					string savedName = PlayerPrefs.GetString("PlayerName_"+i);
					print("ime: " + savedName);

					int savedNumber = PlayerPrefs.GetInt("PlayerNumber_"+i);
					if(savedName != null && savedName.Length > 0){
					 	playerName.Add(savedName);
						// Slot 0 is the name placeholder and has no number, so index i-1 holds slot i's number, as
						// firstInputBtnOk and RenamePanelOKBtn build the list and panelPLayerOKBtn saves it.
						if(i > 0) playerNumber.Add(savedNumber);
					}
				}

				playerScores_1 = PlayerPrefsX.GetIntArray("playerScores_1");
				playerScores_2 = PlayerPrefsX.GetIntArray("playerScores_2");
				playerScores_3 = PlayerPrefsX.GetIntArray("playerScores_3");
				playerScores_4 = PlayerPrefsX.GetIntArray("playerScores_4");
				playerScores_5 = PlayerPrefsX.GetIntArray("playerScores_5");


				// Only the switch matching selectedPlayer assigns, so tempScoreArr refers to that
				// player's array itself, not a copy; a value outside 1 to 5 leaves the zeroed
				// array in place.
				switch(selectedPlayer){
					case 1:{
						tempScoreArr = playerScores_1;
						break;
							}
				}// 


				switch(selectedPlayer){

				case 2 :{
					tempScoreArr = playerScores_2;
					break;
						}
				}

				switch(selectedPlayer){

				case 3 :{
					tempScoreArr = playerScores_3;
					break;
						}
				}

				switch(selectedPlayer){

				case 4 :{
					tempScoreArr = playerScores_4;
					break;
						}
				}

				switch(selectedPlayer){

				case 5 :{
					tempScoreArr = playerScores_5;
					break;
						}
				}

				// Counts positive scores among the first 100 levels, gaps included: scores 3, 0, 2
				// give reachedLevel 2.
				reachedLevel = 0;
				for(int a = 0;a<100;a++){
					if(tempScoreArr[a] > 0){
						reachedLevel++;
					}
				}


			}else{
				// No saved player, so six zero scores and the current chapter are stored for later
				// reads to find.
				score = new int[6];
				PlayerPrefsX.SetIntArray("scoreLista",score);
				PlayerPrefs.SetInt("FinishedChapter",finishedChapter);
				reachedLevel = 1;
			}

			// Runs in both branches; with no players the name panel opens with its input field
			// focused.
			if(noPlayers == 0){
				 firstInputObj.SetActive(true);
				inputFieldFirstInput.GetComponent<InputField>().ActivateInputField();
			}

			if(finishedLevel > dontFORGETfinishedLevel)
				dontFORGETfinishedLevel = finishedLevel;

		} // if oneTime

		// Runs on every Start, also after the first: the key joins MyLevel and the player number,
		// so player 2 reads MyLevel2, and 0 means nothing was saved and becomes level 1.
		string key = "MyLevel";
		finishedLevel =  PlayerPrefs.GetInt(key + PlayerPrefs.GetInt("cPlayer"));

		if(finishedLevel == 0) finishedLevel = 1; //new player data

	}//Start

	// Update is called once per frame
	void Update () {

// para data dump
		if(Input.GetKeyUp(KeyCode.Alpha2)){
			// Debug key 2 prints the count and each entry of btnTopList.lista.
			print(btnTopList.lista.Count);
			for(int i=0;i<btnTopList.lista.Count;i++){
				print(i + ". ::" + btnTopList.lista[i]);
			}
		}
		// -----dataDump
		// player names dump data
		if(Input.GetKeyUp(KeyCode.W)){
			print("cPlayer" + PlayerPrefs.GetInt("cPlayer")+ " playerName.Count" + playerName.Count);
			for(int i=0;i<playerName.Count;i++){
				print(playerName[i]);
			}
		}

		// SAVE current cPlayer data  levelStarsScore.xml
		if(Input.GetKeyUp(KeyCode.Y)){
			// Writes one line per starsScore entry as x,y,z inside a Main element, the layout
			// ReadXml splits on newlines and commas; File.CreateText replaces any existing file.
			print("SAVED");
			string NewPlayerScoreString = "<?xml version='1.0' encoding='UTF-8'?>"+"\n"+ "<Main>";
			for(int i = 0;i<starsScore.Length;i++){
				NewPlayerScoreString += (i > 0 ? "\n" : "") + starsScore[i].x + "," + starsScore[i].y + "," + starsScore[i].z;
			}
			NewPlayerScoreString += "</Main>";
			string file = Application.dataPath+"/"+"levelStarsScore"+".xml";
			writer = File.CreateText(file);
			writer.WriteLine(NewPlayerScoreString);
			writer.Close();
		}
		// ---END---- SAVE current cPlayer data  levelStarsScore.xml
	}//update

	void readData(){
		StartCoroutine(ReadXml());
	}

	// read XML resource for cPlayerLvlScores - 3 chapters - 100 levels ON START
	IEnumerator ReadXml() {
		levelsScore.Clear();

			xmlDoc = new XmlDocument();
			// No external resources are resolved while the text loads.
			xmlDoc.XmlResolver = null;
			// Loaded from Resources, so the next line throws if the asset is missing.
			TextAsset textAsset_poz = (TextAsset)Resources.Load("levelStarsScore",typeof(TextAsset));
			xmlDoc.LoadXml(textAsset_poz.text);

		XmlNodeList mainList = xmlDoc.GetElementsByTagName("Main");

		XmlNode pozInfo = mainList.Item(0);
		// Each child's text is split into lines and line c fills column c of all three rows, so
		// 3,2,1 on the first line sets [0,0]=3, [1,0]=2, [2,0]=1; a later child overwrites from
		// column 0, and more than 100 lines throw.
		foreach (XmlNode node in pozInfo){
			string[] splitArrayPOZ = node.InnerText.Split('\n');
			for (int c = 0; c < splitArrayPOZ.Length; c++) {
				string[] insideX = splitArrayPOZ[c].Split(new char[] { ',' });
				cPlayerLvlScores[0,c] = int.Parse(insideX[0]);
				cPlayerLvlScores[1,c] = int.Parse(insideX[1]);
				cPlayerLvlScores[2,c] = int.Parse(insideX[2]);
			}
		}

		// Waits one frame before starting readCdata, which itself only yields a frame.
		yield return null;
		resetcPlayerData();
	}

	/// <summary>
	/// Linear search for the first entry whose key matches; returns its text, or an empty string
	/// when none does.
	/// </summary>
	public static string read_lok(string varijabla){
		string value = string.Empty;
		for(int i = 0; i < word.Count;i++){
			if(varijabla == word[i][0]){//word[i][0] is a key and second is value
				value = word[i][1];
				break;
			}
		}
		return value;
	}


	public void resetcPlayerData(){

		StartCoroutine (readCdata ());

	}

		private IEnumerator readCdata(){
		yield return null;

	} // IEnumerator

}//vars
