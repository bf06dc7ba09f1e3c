/*
 * Runs a memory-matching board. Each stone's face comes from tempArray, which holds each of eight
 * face indices twice and is shuffled at start. UpdateClick reveals stones, pairs up equal sprites
 * and costs a life when two opened stones differ. A stone's progress is kept in its
 * StoneStates77.myState, and the static openedStones counts revealed but unmatched stones. Each
 * match adds 100 to LevelManager.Score; when pairs reaches zero, Update saves the best score
 * through refData and shows the win panel 0.8 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Game77 : MonoBehaviour {
    public Text livesText;
    public int lives = 10;
    /// <summary>
    /// Unmatched pairs left; eight fits the eight face indices in tempArray.
    /// </summary>
    int pairs = 8;

    /// <summary>
    /// Static, so every Game77 shares it and Start does not reset it.
    /// </summary>
    public static int openedStones;

    public List<Button> stones = new List<Button>();
    /// <summary>
    /// After shuffling, tempArray[k] is the face index of stones[k], so stones must not hold more
    /// than 16 buttons.
    /// </summary>
    int[] tempArray = new int[] { 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7 };

    public Sprite[] imagesNormal;
    public Sprite[] imagesOver;
    public Sprite imageHidden;
    public Sprite imageHiddenOver;

    public Vector3 scaleNormal;
    public Vector3 scaleOver;

    AudioSource audioS;

    public AudioClip audioClick;
    public AudioClip audioMatch;
    public AudioClip audioFail;
    public AudioClip audioWin;

    public GameObject particleBurst;
    public GameObject panelFinished;
    public GameObject txtFinish;
    public GameObject btnOk;
    public GameObject panelWin;
    public GameObject scoreObj;

    public Animator moveBack;

    /// <summary>
    /// refData replaces this with the current player's score array; the 101-entry array stays only
    /// when no player case matches.
    /// </summary>
    public int[] tempArr = new int[101];

    void Start () {
        LevelManager.Score = 0;
        panelWin.SetActive(false);
        audioS = GetComponent<AudioSource>();
        // The shuffle must run before setStoneImage so that the pressed and disabled sprites match
        // the faces UpdateClick later reveals.
        ShuffleArray (tempArray);
        setStoneImage();
        livesText.text = "" + lives.ToString();
        // Stays paused until a mismatch starts it in UpdateClick.
        moveBack.speed = 0f;
    }
	
	void Update () {

        if (pairs == 0) {
            // Set to -1 so the win handling runs once instead of every frame.
            pairs = -1;
            refData();
            Invoke("finishGame",0.8f);
        }
	}

    void finishGame () {
        PanelWin.finalWin = true;
        panelWin.SetActive(true);
    }

    /// <summary>
    /// In-place Fisher–Yates shuffle from the last index down to 1; arrays of length 0 or 1 come
    /// back unchanged.
    /// </summary>
    public static void ShuffleArray<T>(T[] arr) {
        for (int i = arr.Length - 1; i > 0; i--) {
            // Random.Range with int arguments excludes the max, so r is in 0..i.
            int r = Random.Range(0, i + 1);
            T tmp = arr[i];
            arr[i] = arr[r];
            arr[r] = tmp;
        }
    }

    /// <summary>
    /// Only the pressed and disabled sprites are set here; the visible sprite changes in
    /// UpdateClick.
    /// </summary>
    public void setStoneImage() {
        for (int i=0; i<stones.Count; i++) {
                SpriteState contactState = new SpriteState();
                contactState.pressedSprite = imagesOver[tempArray[i]];
                contactState.disabledSprite = imagesNormal[tempArray[i]];
                stones[i].spriteState = contactState;
        }
    }

    /// <summary>
    /// id indexes both stones and tempArray. Every click plays a sound and enlarges the stone, but
    /// only a hidden stone changes state.
    /// </summary>
    public void UpdateClick (int id) {
        audioS.clip = audioClick;
        audioS.Play();
        stones[id].transform.localScale = scaleOver;
        if (stones[id].GetComponent<StoneStates77>().myState == (int)StoneStates77.enumStates.hidden) {
            // With fewer than two stones open, this one is revealed, then the loop looks for
            // another clicked stone showing the same sprite, which is how a pair is recognised.
            if (openedStones < 2) {
                stones[id].image.sprite = imagesNormal[tempArray[id]];
                openedStones++;
                stones[id].GetComponent<StoneStates77>().myState = (int)StoneStates77.enumStates.clicked;

                bool gotOne = false;
                for (int i=0; i<stones.Count; i++) {
                    if (stones[i].GetComponent<StoneStates77>().myState == (int)StoneStates77.enumStates.clicked && stones[i] != stones[id] && stones[i].image.sprite == stones[id].image.sprite) {
                        StoneStates77 stoneState = stones[i].GetComponent<StoneStates77>();
                        // Both stones become onHold, so they no longer count as clicked and later
                        // clicks leave them alone.
                        stones[id].GetComponent<StoneStates77>().myState =  stoneState.myState = (int)StoneStates77.enumStates.onHold;

                        GameObject g = Instantiate (particleBurst, stones[i].transform.position, stones[i].transform.rotation) as GameObject;
                        g.transform.parent = gameObject.transform;

                        GameObject h = Instantiate (particleBurst, stones[id].transform.position, stones[id].transform.rotation) as GameObject;
                        h.transform.parent = gameObject.transform;

                        stones[i].transform.localScale = stones[id].transform.localScale = scaleNormal;
                        stones[i].image.sprite = stones[id].image.sprite = imagesNormal[tempArray[id]];
                        // After a match no stone stays open, so the next click starts a new pair.
                        openedStones = 0;
                        pairs--;
                        gotOne = true;
                        print("pairs: " + pairs);
                        LevelManager.Score += 100;
                        scoreObj.GetComponent<Text>().text = LevelManager.Score.ToString();
                        audioS.clip = audioMatch;
                        audioS.Play();
                    }
                }
                // Two open stones and no match: moveBack replays from its start and a life is
                // lost, while both stones stay clicked until the next click on a hidden stone.
                if (!gotOne && openedStones == 2) {
                    moveBack.speed = 1f;
                    moveBack.Play (0, -1, 0f);
                    lives--;
                    livesText.text = "x" + lives.ToString();
                    // When the level's lives run out, one of Vars.currLives is spent; at zero or
                    // below the panel reads Game Over, otherwise Level Failed.
                    if (lives == 0) {
                        openedStones = 0;
                        Vars.currLives--;
                        panelFinished.SetActive(true);
                        if (Vars.currLives <= 0) {
                            txtFinish.GetComponent<Text>().text = "Game Over";
                        } else {
                            txtFinish.GetComponent<Text>().text = "Level Failed";
                        }
                        btnOk.GetComponent<FinishedBtnOk77>().win = false;
                    }
                }
            } else {
                // With two stones already open, a click on a third hidden stone hides every
                // clicked stone again, then opens this one as the first of a new pair.
                for (int i=0; i<stones.Count; i++) {
                    if (stones[i].GetComponent<StoneStates77>().myState == (int)StoneStates77.enumStates.clicked) {
                    stones[i].image.sprite = imageHidden;
                    stones[i].GetComponent<StoneStates77>().myState = (int)StoneStates77.enumStates.hidden;
                        stones[i].transform.localScale = scaleNormal;
                    }
                }
                stones[id].image.sprite = imagesNormal[tempArray[id]];
                openedStones=1;
                stones[id].GetComponent<StoneStates77>().myState = (int)StoneStates77.enumStates.clicked;
            }

        }

    }

    /// <summary>
    /// Takes the array for Vars.currentPlayer (1 to 5) and keeps the higher of its stored score and
    /// LevelManager.Score at Vars.finishedLevel. It then writes the array back and saves it through
    /// PlayerPrefsX.
    /// </summary>
    private void refData() {
        print("ref data");
        Instantiate(Resources.Load("Sounds/fx_levelComplete"));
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
        // Only raises the record: a stored 300 with a score of 800 becomes 800, and a stored 900
        // stays 900.
        if (tempArr[Vars.finishedLevel] <LevelManager.Score) {
            tempArr[Vars.finishedLevel] = LevelManager.Score;
            }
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
        Vars.tempScoreArr = tempArr;
        // Stored under a key built from Vars.currentPlayer, e.g. "playerScores_2".
        PlayerPrefsX.SetIntArray("playerScores_"+Vars.currentPlayer.ToString(),Vars.tempScoreArr);
    }
}
