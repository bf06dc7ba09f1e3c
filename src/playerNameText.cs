using UnityEngine;
using UnityEngine.UI;

public class playerNameText : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Vars.playerName.Count>0){
			// Throws if currentPlayer is past the end of the name list.
			GetComponent<Text>().text = Vars.read_lok("Hi")+", "+ Vars.playerName[Vars.currentPlayer];
		}
	}
}
