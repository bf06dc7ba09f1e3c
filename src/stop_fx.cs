using UnityEngine;

public class stop_fx : MonoBehaviour {
			// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
		GetComponent<AudioSource>().enabled = Vars.fxsound;
	}
	
	// Update is called once per frame
	void Update () {
		// Also removes the object straight away when fx sound disabled the source.
		if (!GetComponent<AudioSource>().isPlaying){
			Destroy (gameObject);
		}
		
	}
}
