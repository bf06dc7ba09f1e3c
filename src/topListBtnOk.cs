using UnityEngine;

public class topListBtnOk : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Closes the top list two levels up and resumes time, which the list had paused.
	/// </summary>
	public void clickMe(){
		Instantiate(Resources.Load("Sounds/fx_settings"));
		transform.parent.parent.gameObject.SetActive(false);
		Time.timeScale=1;
	}
}
