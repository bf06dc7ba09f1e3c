using UnityEngine;

public class otherBtn_over : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void overMe () {
		// Each hover spawns a fresh copy of the sound prefab from Resources.
		Instantiate(Resources.Load("Sounds/fx_settings_over"));
	}
}
