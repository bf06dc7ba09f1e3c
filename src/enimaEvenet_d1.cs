using UnityEngine;

public class enimaEvenet_d1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Empty receivers, likely targets for animation events by name.
	/// </summary>
	void animaEv_1(){

	}


	public void animaEv_2(){
		
	}

}
