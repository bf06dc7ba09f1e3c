using UnityEngine;

public class playBtn_over : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void overMe () {
		// Every call creates another instance, so rapid repeated hovers overlap sounds.
		Instantiate(Resources.Load("Sounds/fx_play_over"));
	}
}
