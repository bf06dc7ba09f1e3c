/*
 * Runs a memory board of paired stone buttons. Start shuffles the image indices and gives each
 * button its sprite states. UpdateClick then flips stones: it matches pairs, charges a life for
 * each mismatch and updates the score and the shared LevelManager.Score. When the last pair is
 * matched, Update calls refData once to keep the best score for the finished level, then shows the
 * win panel. When lives run out, it shows the finished panel and switches FinishedBtnOk to its
 * loss path.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MemoryGame : MonoBehaviour 
{
    public GameObject particleBurst;
    public GameObject panelFinished, txtFinish, btnOk, panelWin;
    public Text livesText;
	public int lives = 10;  // Attempts to win the game
	public int pairs = 6;   // Num of pairs
    /// <summary>
    /// Static, so every instance shares it and it is not reset by Start; it counts face-up stones
    /// that are not yet matched, from 0 to 2.
    /// </summary>
    public static int openedStones;  // # of opened(active) stones
	public List<Button> stones = new List<Button>();  // #list of stone buttons
	public Sprite[] imagesNormal;	// Images for stones
	public Sprite[] imagesOver;	// Images for stones over
	public Sprite imageHidden;		  // Image for hidden stones
	public Sprite imageHiddenOver;		  
	public Vector3 scaleNormal, scaleOver;

	private AudioSource audioS;
	public AudioClip audioClick, audioMatch, audioFail, audioWin;

    public Animator moveBack;

	/// <summary>
	/// Holds two entries for each image index from 0 to 5, so twelve stones make six pairs; entry i
	/// is the image of stones[i], so there must be at least as many entries as stones.
	/// </summary>
	private int[] tempArray = new int[]{0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5}; // Stones images
	/// <summary>
	/// refData replaces this with a reference to the current player's score array, so writes
	/// through it change that player's scores.
	/// </summary>
	public int[] tempArr = new int[101];

    private int score ;

    public GameObject scoreObj;

	// Use this for initialization
	void Start () 
	{LevelManager.Score=0;
        panelWin.SetActive(false);
		audioS = GetComponent<AudioSource>();
		ShuffleArray(tempArray);        // Random images
		setStoneImage();                // Set images to stones
		
        livesText.text =  "" + lives;
        moveBack.speed = 0;

	}

	void Update()
	{
        // pairs reaches 0 when the last match is made; setting it to -1 makes this block run only
        // once, and the win panel follows 0.8 s later.
        if (pairs == 0)
			{
				pairs = -1;
				refData();
            Invoke("finishGame",0.8f);
			
		}

	}
    public void finishGame(){
		Vars.extraLife = true;Vars.blockDrag=true;
        panelWin.SetActive(true);
    }


	// Function to shaffle array
	public static void ShuffleArray<T>(T[] arr)
	{
		// Range(0, i + 1) with int bounds excludes i + 1, so r is in 0..i and every order can come.
		for (int i = arr.Length - 1; i > 0; i--)
		{
			int r = Random.Range(0, i + 1);
			T tmp = arr[i];
			arr[i] = arr[r];
			arr[r] = tmp;
		}
	}
	
	// Set images to stones buttons
	public void setStoneImage()
	{
		for (int i = 0; i < stones.Count; i++)
		{
            // Only the pressed and disabled sprites are set here; UpdateClick changes the shown
            // face through image.sprite.
            SpriteState s = new SpriteState();
            s.pressedSprite = imagesOver[tempArray[i]];
            s.disabledSprite = imagesNormal[tempArray[i]];
            stones[i].spriteState = s;       
		}
	}
	
	// On stone click event
    public void UpdateClick(int id)
    {
        audioS.clip = audioClick;
        audioS.Play();
        stones[id].transform.localScale = scaleOver;
        // Only hidden stones react; a matched pair is held face-up as onHold.
        if (stones[id].GetComponent<StoneStates>().myState == (int)StoneStates.enumStates.hidden)
        {

            // With fewer than two stones open, the click opens this stone; otherwise the else
            // branch first closes the two open stones.
            if (openedStones < 2)
            {
                stones[id].image.sprite = imagesNormal[tempArray[id]];
                openedStones++;

                stones[id].GetComponent<StoneStates>().myState = (int)StoneStates.enumStates.clicked;//odmah setuj da je otvoren da ga ne bi isti click otkrio sledeci pamet:))
                bool samePair = false;
                // Try to find same image that already opened
                for (int i = 0; i < stones.Count; i++)
                {
                    // Before this click at most one other stone was clicked, so the scan finds at
                    // most one partner; sprites are equal when both stones got the same
                    // imagesNormal entry.
                    if (stones[i].GetComponent<StoneStates>().myState == (int)StoneStates.enumStates.clicked && stones[i] != stones[id])
                    {
                        if (stones[i].image.sprite == stones[id].image.sprite)
                        {

                            StoneStates stoneS = stones[i].GetComponent<StoneStates>();
                            stones[id].GetComponent<StoneStates>().myState = (int)StoneStates.enumStates.onHold;
                            stoneS.myState = (int)StoneStates.enumStates.onHold;
                            
                            GameObject particle = (GameObject)Instantiate(particleBurst, stones[i].transform.position, stones[i].transform.rotation);
                            particle.transform.parent = gameObject.transform;

                            GameObject particle2 = (GameObject)Instantiate(particleBurst, stones[id].transform.position, stones[id].transform.rotation);
                            particle2.transform.parent = gameObject.transform;



                            stones[i].transform.localScale = stones[id].transform.localScale = scaleNormal;
                            stones[i].image.sprite = stones[id].image.sprite = imagesNormal[tempArray[id]];
                            // Resetting to 0 lets the next click start a new pair, and the onHold
                            // state keeps matched stones out of the hidden check.
                            openedStones = 0;
                            pairs--;
                            samePair = true;
                            print("pairs: " + pairs);
                            
                            score += 100;
                            LevelManager.Score = score;
                            scoreObj.GetComponent<Text>().text = score.ToString();

                            audioS.clip = audioMatch;
                            audioS.Play();


                        }

                    }
                }

                // Two stones are open and differ. The score drops by 100 but never below zero: 250
                // becomes 150, and 50 stays 50.
                if (!samePair && openedStones == 2)
                {
                    print("fail moves");
                    if (score > 99) { score -= 100; }
                    LevelManager.Score = score;
                    scoreObj.GetComponent<Text>().text = score.ToString();
                    // Start froze this animator at speed 0; each mismatch restarts its default
                    // layer from time 0.
                    moveBack.speed = 1;
                    moveBack.Play(0,-1,0);
                    
                    lives--;
                    livesText.text ="x"+lives;

                    // Out of tries: one chapter life is spent, and the panel text object is
                    // renamed by whether chapter lives remain. Setting win to false makes the OK
                    // button take the loss path.
                    if (lives == 0)
                    {
                        openedStones = 0;
                        Vars.currLives--;
                        panelFinished.SetActive(true);
                        if (Vars.currLives<=0){txtFinish.name="txtGameOver";}else {txtFinish.name="txtFinish";}
                        btnOk.GetComponent<FinishedBtnOk>().win=false;
                        
                    }

                }
            }
            else
            {
                // Two stones are still face-up from a mismatch, so a third click turns every
                // clicked stone back to hidden and leaves this stone as the only one open.
                for (int i = 0; i < stones.Count; i++)
                {
                    if (stones[i].GetComponent<StoneStates>().myState == (int)StoneStates.enumStates.clicked)
                    {
                        stones[i].image.sprite = imageHidden; stones[i].GetComponent<StoneStates>().myState = (int)StoneStates.enumStates.hidden; stones[i].transform.localScale = scaleNormal;
					}
				}
				
            stones[id].image.sprite = imagesNormal[tempArray[id]];
				openedStones = 1;
                stones[id].GetComponent<StoneStates>().myState = (int)StoneStates.enumStates.clicked;
			}
		}
	}


    /// <summary>
    /// Takes the current player's score array by reference and raises the entry for finishedLevel
    /// only if this game's score is higher (a stored 300 with a score of 500 becomes 500). It then
    /// stores the array in tempScoreArr and saves it under "playerScores_" plus the player number.
    /// For a player number outside 1 to 5, tempArr keeps its own 101-slot array.
    /// </summary>
    private void refData(){

        // Plays the level-complete sound by creating the prefab loaded from Resources.
        Instantiate(Resources.Load("Sounds/fx_levelComplete"));

        switch (Vars.currentPlayer) {
            case 1:
                tempArr = Vars.playerScores_1;            
                break;
            case 2:
                tempArr = Vars.playerScores_2;           
                break;
            case 3:
                tempArr = Vars.playerScores_3;            
                break;
            case 4:
                tempArr = Vars.playerScores_4;           
                break;
            case 5:
                tempArr = Vars.playerScores_5;            
                break;
            default:break;
            }
        
            if (tempArr[Vars.finishedLevel]<LevelManager.Score){tempArr[Vars.finishedLevel]=LevelManager.Score;}
		
        switch (Vars.currentPlayer) {
            case 1:
                Vars.playerScores_1 = tempArr;            
                break;
            case 2:
                Vars.playerScores_2 = tempArr;           
                break;
            case 3:
                Vars.playerScores_3 = tempArr;            
                break;
            case 4:
                Vars.playerScores_4 = tempArr;           
                break;
            case 5:
                Vars.playerScores_5 = tempArr;            
                break;
            default:break;
            }
        Vars.tempScoreArr = tempArr;
            PlayerPrefsX.SetIntArray("playerScores_"+Vars.currentPlayer.ToString(),Vars.tempScoreArr);

    }
}
