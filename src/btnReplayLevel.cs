using UnityEngine;

public class btnReplayLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void clickMe(){
		
		Camera.main.gameObject.GetComponent<LevelManager>().afterFinish();
		Invoke("lateCall",1);
		// Flag is set after afterFinish has already run in this click.
		Vars.restartLevel=true;
	}
	
	void lateCall(){
		transform.parent.parent.gameObject.SetActive(false);
	}
}
