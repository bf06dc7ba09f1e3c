/*
 * Runs a find-the-items mini-game. Each found item calls itemClick, which adds 100 points and
 * advances finishedItems, and the sixth item records the best score and shows the win panel.
 * backClick spends moves from a static counter; at zero a life is lost, the finish panel opens and
 * the OK button's win flag is cleared. Update redraws the item icons and counters every frame from
 * this state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game66Logic : MonoBehaviour {
	
	/// <summary>
	/// One icon per item; Update dims the first finishedItems of them.
	/// </summary>
	public Image[] task ;
	public Transform[] particlePosition;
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
	/// Fallback score table, replaced in refData by the current player's array for players 1 to 5.
	/// </summary>
	public int[] tempArr = new int[101];
	
	void Start () {
        LevelManager.Score = 0;

        panelWin.SetActive(false);
        

        livesText.text = "x" + Vars.currLives.ToString();

		// moves is static and survives scene reloads, so each attempt resets it here.
		moves = startMoves;
        moveBack.speed = 0.0f;
	}

	void Update () {
        for (int i=0;i<task.Length;i++)
        {
            // For example, with finishedItems = 3, task[0] to task[2] turn translucent black and
            // the rest stay opaque white.
            if(i >= finishedItems)
            {
                task[i].color = new Color(1f, 1f, 1f, 1f);
            }
            else
            {
                task[i].color = new Color(0f, 0f, 0f, 0.4f);
            }
        }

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
        // Starting from normalized time 0 replays the animation on each press.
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

            btnOk.GetComponent<FinishedBtn66Ok>().win = false;

        }
    }

    /// <summary>
    /// no is the found item's world position, where the effect is spawned.
    /// </summary>
    public void itemClick(Vector3 no)
    {
        print("Vars.currLives: " + Vars.currLives + " fItems: " + finishedItems);

        score += scoreGrow;
        LevelManager.Score = score;

        Instantiate(Resources.Load("GraphicFx/game22fx"), no, Quaternion.identity);

        Instantiate(Resources.Load("Sounds/g22_done"));

        finishedItems++;


        // finishedItems > 5 means the sixth item wins.
        if (finishedItems > 5)
        {
            refData();

            Vars.extraLife = true;
            Vars.blockDrag = true;

            panelWin.SetActive(true);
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

        // Keeps the higher of the stored and current score at index finishedLevel, which must be
        // within the table.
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
