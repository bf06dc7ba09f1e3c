/*
 * Each frame, the Text shows the localized game-over string when no lives remain, and otherwise
 * the finish string unless gmOver is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelFailedText : MonoBehaviour {

    private string tekst = "";

    public bool gmOver;
	void Start () {
	
	}

	void Update () {
        if (Vars.currLives <= 0) {

            GetComponent<Text>().text = Vars.read_lok("txtGameOver");
        } else if (gmOver == false) {
            GetComponent<Text>().text = Vars.read_lok("txtFinish");
        }
	}
}
