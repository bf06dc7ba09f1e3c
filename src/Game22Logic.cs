/*
 * Runs a mini-game in which six items must be clicked in index order. A correct click scores 100,
 * spawns an effect, destroys the object named "item" plus its index and advances; after the sixth,
 * refData keeps the best score for the level and the win panel opens. A wrong click costs a move,
 * and so does the back button, which passes -1 and never matches. When moves hit zero a life is
 * lost, the finished panel opens and the OK button is set to its loss branch. Update mirrors the
 * counters into the UI each frame.
 */
using UnityEngine;
using UnityEngine.UI;

//наследуем класс Monobehaviour 
//все потомки от этого класса считаются компонентами
public class Game22Logic : MonoBehaviour
{
    public Sprite[] task;
    public Transform[] particlePosition;
    public Image taskTarget;
    public Image taskLabel;
    public Image movesBack;

    private int finishedItems;
    /// <summary>
    /// Static, so every instance shares it and it survives scene loads; Start resets it to
    /// startMoves.
    /// </summary>
    public static int moves = 10;
    public static int startMoves = 10;

    public Text livesText;
    public Text movesText;
    public Text scoreText;
    private int score;

    private int scoreGrow = 100;

    public GameObject panelFinished;
    public GameObject txtFinish;
    public GameObject btnOk;
    public GameObject panelWin;

    public Animator moveBack;


    /// <summary>
    /// Holds a reference to the current player's score array once refData sets it; for a player
    /// outside 1 to 5 it keeps its earlier array.
    /// </summary>
    public int[] tempArr = new int[101];

    void Start()
    {
        LevelManager.Score = 0;
        panelWin.SetActive(false);
        livesText.text = "x" + Vars.currLives.ToString();

        moves = startMoves;

        // Freezes the miss animation until the first wrong click sets speed to 1.
        moveBack.speed = 0;

    }


    void Update()
    {
        // finishedItems reaches 6 after the last item, so task needs an entry for each value from
        // 0 through 6.
        taskTarget.sprite = task[finishedItems];
        movesText.text = moves.ToString();

        livesText.text = Vars.currLives.ToString();
        scoreText.text = score.ToString();
    }

    void finishGame()
    {
        print("WIN GAME");
        PlayerPrefs.SetInt("MyLevel"+PlayerPrefs.GetInt("cPlayer").ToString (),Vars.finishedLevel + 1);
        PlayerPrefs.Save();
        Vars.finishedChapter++;
        PlayerPrefs.SetInt("FinishedChapter",Vars.finishedChapter);
        Application.LoadLevel("game");
    }


    public void backClick()
    {
        itemClick(-1);
    }

    public void itemClick(int no)
    {
        print("Vars.currLives: " + Vars.currLives + " fItems: " + finishedItems);
        if (no == finishedItems)
        {
            score += scoreGrow;
            LevelManager.Score = score;
            Instantiate(Resources.Load("GraphicFx/game22fx"),particlePosition[finishedItems].position,Quaternion.identity);
            Destroy(GameObject.Find("item" + finishedItems.ToString()));
            Instantiate(Resources.Load("Sounds/g22_done"));

            finishedItems++;

            if (finishedItems > 5)
            {
                print("uspešno");
				refData ();
				Vars.extraLife = true;
				Vars.blockDrag = true;
                panelWin.SetActive(true);

            }


        }
        else
        {

            moveBack.speed = 1;
            // State hash 0 targets the current state, so each miss replays it from time 0.
            moveBack.Play(0, -1, 0);

            moves--;
            Instantiate(Resources.Load("Sounds/g22_fail"));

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
                    // With lives left, moves refill here so the next round starts with the full
                    // count.
                    moves = startMoves;
                    txtFinish.name = "txtFinish";
                }
                // Sends the OK button into its loss branch.
                btnOk.GetComponent<FinishedBtn22Ok>().win = false;
            }

        }
    }

    void reloadLevel()
    {

    }
    void refData()
    {
        Instantiate(Resources.Load("Sounds/fx_levelComplete"));
        // получаем из двумерного массива тот что нам нужен
        switch (Vars.currentPlayer)
        {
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


        }
        // проверяем счет и обновляем при необходимости
        if (tempArr[Vars.finishedLevel] < LevelManager.Score)
        {
            tempArr[Vars.finishedLevel] = LevelManager.Score;
        }
        // пересохраняем переделанный массив 

        switch (Vars.currentPlayer)
        {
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

        }
        // обновляем счет
        Vars.tempScoreArr = tempArr;
        // делаем  запись в префы

        PlayerPrefsX.SetIntArray("playerScores_" + Vars.currentPlayer.ToString(), Vars.tempScoreArr);
    }

}
