using UnityEngine;

public class OpenLevelN : MonoBehaviour {

	public int lvlReached;
	// Use this for initialization
	void Start () {
		// Polls PlayerPrefs every two seconds, first after a two-second delay.
		InvokeRepeating ("WhatLevel", 2, 2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void WhatLevel () {
		lvlReached = PlayerPrefs.GetInt ("OpenLevel");

	}
}
