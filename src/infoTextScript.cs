using UnityEngine;
using UnityEngine.UI;

public class infoTextScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame, so it follows Vars.finishedLevel.
		gameObject.GetComponent<Text>().text = "" + Vars.finishedLevel;
	}
}
