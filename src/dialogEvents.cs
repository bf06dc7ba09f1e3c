using UnityEngine;

public class dialogEvents : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void f1(){

		GameObject.Find("ButtonD1").GetComponent<d4>().showBigSpirit();
	}

	public void f2(){

		// Scene dialog66 uses the d5 controller on ButtonD5; every other scene expects a d4 on
		// ButtonD1.
		if(Application.loadedLevelName=="dialog66"){
			GameObject.Find("ButtonD5").GetComponent<d5>().hideBigSpirit();
		}
		else{
			GameObject.Find("ButtonD1").GetComponent<d4>().hideBigSpirit();
		}

	}
}
