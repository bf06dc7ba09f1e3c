using UnityEngine;

public class btnContinue : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clickMe(){


		// Scene "game" has a LevelManager on the main camera; other scenes finish through
		// MemoryGame on Base.
		if(Application.loadedLevelName=="game"){
			Camera.main.gameObject.GetComponent<LevelManager>().afterFinish();
		}else{
			GameObject.Find("Base").GetComponent<MemoryGame>().finishGame();
		}


		// The screen is hidden one second later so the finish call runs first.
		Invoke("lateCall",1);
	}

	void lateCall(){
		transform.parent.parent.gameObject.SetActive(false);
	}
}
