using UnityEngine;

public class musicVolume : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reapplied every frame so a changed musicOn setting takes effect at once.
		GetComponent<AudioSource>().enabled = Vars.musicOn;
	}
}
