/*
 * Runs an ordered-selection mini-game: taskTarget shows the sprite for the item expected next, and
 * itemClick accepts only the item whose number equals finishedItems. A correct pick scores 100,
 * spawns an effect at that item's particle position, destroys the object "item" plus its number
 * and advances. The seventh correct pick saves the best score and shows the win panel. Wrong picks
 * and backClick each spend a move from a static counter; running out costs a life and clears the
 * OK button's win flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game55Logic : MonoBehaviour {
	
	/// <summary>
	/// Indexed by finishedItems every frame, so it needs an entry for each value finishedItems
	/// reaches, including 7 after the win.
	/// </summary>
	public Sprite[] task;
	/// <summary>
	/// Indexed by item number, one position per item from 0 to 6.
	/// </summary>
	public Transform[] particlePosition;
	public Image taskTarget;
	public Image taskLabel;
	public Image movesBack;

    public Text livesText;
    public Text movesText;
    public Text scoreText;

    int finishedItems = 0;
    int score;

    public GameObject panelFinished;
    public GameObject txtFinish;
    public GameObject btnOk;
    public GameObject panelWin;

    private int scoreGrow = 100;
	/// <summary>
	/// Fallback score table; refData swaps in the current player's array for players 1 to 5.
	/// </summary>
	public int[] tempArr = new int[101];
	
	void Start () {
        LevelManager.Score = 0;

        panelWin.SetActive(false);
        

        livesText.text = "x" + Vars.currLives.ToString();

		// moves is static and persists across reloads, so it is reset for each attempt.
		moves = startMoves;
        moveBack.speed = 0.0f;
	}

	void Update () {
		// Shows the sprite of the item expected next.
		taskTarget.sprite = task [finishedItems];

        movesText.text = moves.ToString();
        livesText.text = Vars.currLives.ToString();
        scoreText.text = score.ToString();

    }

	void finishGame()
	{
		print ("WIN GAME");
		
		PlayerPrefs.SetInt ("MyLevel"+PlayerPrefs.GetInt("cPlayer").ToString(), Vars.finishedLevel + 1);
		PlayerPrefs.Save();

		Vars.finishedChapter = Vars.finishedChapter + 1;
		PlayerPrefs.SetInt("FinishedChapter",Vars.finishedChapter);

		Application.LoadLevel("game");
	}

    public Animator moveBack;
    public static int moves = 10;

    public static int startMoves = 10;
    public void backClick()
    {
        moveBack.speed = 1f;
        // Starting from normalized time 0 replays the animation on every press.
        moveBack.Play(0, -1, 0.0f);

        moves--;

        Instantiate(Resources.Load("Sounds/g22_fail"));

        // Last move used: lose a life, and refill moves only when lives remain.
        if (moves == 0)
        {
            Vars.currLives--;

            panelFinished.SetActive(true);
            if (Vars.currLives <= 0)
            {
                txtFinish.name = "txtGameOver";
            }
            else
            {
                moves = startMoves;
                txtFinish.name = "txtFinish";
            }

            btnOk.GetComponent<FinishedBtn55Ok>().win = false;

        }
    }

    public void itemClick(int no)
    {
        print("Vars.currLives: " + Vars.currLives + " fItems: " + finishedItems);

        // Items must be taken in order: with finishedItems = 2, only no = 2 scores and any other
        // number goes to the penalty branch.
        if (no == finishedItems)
        {

            score += scoreGrow;
            LevelManager.Score = score;

            Instantiate(Resources.Load("GraphicFx/game22fx"), particlePosition[finishedItems].position, Quaternion.identity);

            // The object is found by name, e.g. "item2", rather than passed in.
            Destroy(GameObject.Find("item" + finishedItems.ToString()));

            Instantiate(Resources.Load("Sounds/g22_done"));

            finishedItems++;

            

            // finishedItems > 6 means the seventh correct pick wins.
            if (finishedItems > 6)
            {
                refData();

                Vars.extraLife = true;
                Vars.blockDrag = true;

                panelWin.SetActive(true);
            }
        }
        else
        {

            // A wrong pick costs a move just as backClick does, but here the finish message is
            // written into the Text component instead of renaming the object.
            moveBack.speed = 1f;
            moveBack.Play(0, -1, 0.0f);

            moves--;

            Instantiate(Resources.Load("Sounds/g22_fail"));

            if (moves == 0)
            {
                Vars.currLives--;

                panelFinished.SetActive(true);
                if (Vars.currLives <= 0)
                {
                    txtFinish.GetComponent<Text>().text = "Game Over";
                }
                else
                {
                    moves = startMoves;
                    txtFinish.GetComponent<Text>().text = "Level Failed";
                }

                btnOk.GetComponent<FinishedBtn55Ok>().win = false;
            }
        }
    }

    private void reloadLevel()
    {
    }

    void refData()
    {
        print("ref data");

        Instantiate(Resources.Load("Sounds/fx_levelComplete"));

        switch (Vars.currentPlayer)
        {
            case 1: tempArr = Vars.playerScores_1; break;
            case 2: tempArr = Vars.playerScores_2; break;
            case 3: tempArr = Vars.playerScores_3; break;
            case 4: tempArr = Vars.playerScores_4; break;
            case 5: tempArr = Vars.playerScores_5; break;
            default:
                break;
        }

        // Keeps the higher of the stored and current score at index finishedLevel, which must lie
        // inside the table.
        if (tempArr[Vars.finishedLevel] < LevelManager.Score)
        {
            tempArr[Vars.finishedLevel] = LevelManager.Score;
        }

        switch (Vars.currentPlayer)
        {
            case 1: Vars.playerScores_1 = tempArr; break;
            case 2: Vars.playerScores_2 = tempArr; break;
            case 3: Vars.playerScores_3 = tempArr; break;
            case 4: Vars.playerScores_4 = tempArr; break;
            case 5: Vars.playerScores_5 = tempArr; break;
            default:
                break;
        }

        Vars.tempScoreArr = tempArr;
        // Saved under "playerScores_" plus the player number.
        PlayerPrefsX.SetIntArray("playerScores_" + Vars.currentPlayer.ToString(), Vars.tempScoreArr);
    }
}
