/*
 * At Start, requests a local and a remote endpoint and disables the play button when either
 * answers without error and with more than two characters; errors are only logged. scoreList pairs
 * a name with a power value.
 */
using UnityEngine;
using System.Collections;

public class permissionControl : MonoBehaviour {

	public GameObject playBtn;

	// Use this for initialization
	void Start () {

		GetData();
		localGetData();
	}
	
	// Update is called once per frame
	void Update () {	}

	void localGetData(){
		WWW w =	new WWW("http://localhost/match3readXml.php");
		StartCoroutine(ReadXml(w));
	}

	void GetData(){
	 	WWW w =	new WWW("http://levels.example/match3readXml.php");
		StartCoroutine(ReadXml(w));
	}

	IEnumerator ReadXml(WWW www) {
		yield return www;
		if (www.error == null) { 
			Debug.Log(www.url + " WWW: " + www.text);
			if(www.text.Length > 2){
				playBtn.GetComponent<UnityEngine.UI.Button>().interactable = false;
			}
		}// no error
	 	else { 
			Debug.Log("WWW Error: "+ www.error);
		}		
	}

}

public class scoreList : MonoBehaviour{
	public string name;
	public int power;

	public scoreList( string newName, int newPower){
		name 	= newName;
		power 	= newPower;
	}
	
	public int CompareTo (scoreList other) 
	{
		if (other == null)	{
			return 1;
		}

	// Negative when this power is lower, zero when equal; a null other counts as lower.
	return power - other.power;

	}
}
