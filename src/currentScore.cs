using UnityEngine;

public class currentScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
				
		// Rewrites the text every frame to follow the score.
		GetComponent<UnityEngine.UI.Text>().text= LevelManager.Score.ToString();

	}
}
