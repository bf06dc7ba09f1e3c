using UnityEngine;

public class endDemo : MonoBehaviour {
	int noClick;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickme(){

		// Every click returns to the main scene; noClick is not read.
		Application.LoadLevel("main");
	
	}
}
