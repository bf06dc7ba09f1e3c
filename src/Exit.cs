using UnityEngine;

public class Exit : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ExitGame(){
		// Has no effect in the editor.
		Application.Quit();
	}
	
}
