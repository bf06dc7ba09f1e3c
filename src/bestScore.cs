using UnityEngine;

public class bestScore : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



		// Shows the higher of the current score and the stored best for the finished level.
		if(LevelManager.Score>=transform.parent.parent.GetComponent<finishScreenRefreshData>().tempArr[Vars.finishedLevel]){

			GetComponent<UnityEngine.UI.Text>().text=LevelManager.Score.ToString();
		
		}else{

			GetComponent<UnityEngine.UI.Text>().text=transform.parent.parent.GetComponent<finishScreenRefreshData>().tempArr[Vars.finishedLevel].ToString();
		}
	}
}
