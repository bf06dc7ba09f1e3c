using UnityEngine;
using UnityEngine.UI;

public class helpText : MonoBehaviour {


	public helpText ()
	{

	}

	// Use this for initialization
	void Start () {
		// Needs a Text component on this same GameObject, or this throws.
		GetComponent<Text> ().text = Vars.read_lok ("Help1");
		
	}
	
	// Update is called once per frame
	void Update () {
	 	
	}
}
