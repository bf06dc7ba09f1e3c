using System;
using UnityEngine;
using UnityEngine.UI;

public class MapLevelNumber : MonoBehaviour {

	// Use this for initialization
	void Start () {
	    // Grandparent must be named "Level" plus digits, e.g. "Level12" shows 12.
	    int num = int.Parse(transform.parent.parent.name.Replace("Level", string.Empty));
        GetComponent<Text>().text = "" + num;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
