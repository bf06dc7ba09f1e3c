/*
 * Reports a matched pair to the Game44Logic on the object named "Base", then destroys both objects
 * of the pair.
 */
using UnityEngine;

public class itemCLick44 : MonoBehaviour {

	private GameObject basePanel;

	void Start () {
		basePanel = GameObject.Find("Base");
	}
	void Update () {

	}
	public void clickMe(){
		// The last character of the name picks the pair: a name ending in 3 selects "item_013" and
		// "item_023".
		int no = int.Parse(this.name.Substring(this.name.Length-1));
		print("broj: "+ int.Parse(this.name.Substring(this.name.Length-2)));

		basePanel.GetComponent<Game44Logic>().itemClick(GameObject.Find("item_01"+no.ToString()).transform.position, GameObject.Find("item_02" + no.ToString()).transform.position);
		Destroy(GameObject.Find("item_01"+no.ToString()));
		Destroy(GameObject.Find("item_02" + no.ToString()));
	}
}
