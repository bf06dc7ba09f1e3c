using UnityEngine;

/// <summary>
/// The menu's play control, on the play button and on "Canvas": play opens the level map, scene
/// "game", where the current level opens.
/// </summary>
public class GUIEvents : MonoBehaviour {

	public void Play(){
		Application.LoadLevel("game");
	}

	// Reached when the first-run intro ends; starts play the same way.
	public void firststart(){
		Play();
	}
}
