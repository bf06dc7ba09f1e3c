using UnityEngine;
using UnityEngine.UI;

public class infoTextScript1 : MonoBehaviour {
	public GameObject topObj;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// World-space y of topObj, updated every frame.
		GetComponent<Text>().text =  "ytop: " + topObj.GetComponent<RectTransform>().position.y;
	}
}
