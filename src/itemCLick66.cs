/*
 * Passes this item's position to the Game66Logic on the object named "Base", then destroys the
 * item so it can't be clicked twice.
 */
using UnityEngine;

public class itemCLick66 : MonoBehaviour {

	private GameObject basePanel;

	void Start () {
		basePanel = GameObject.Find("Base");
	}
	void Update () {

	}
	public void clickMe(){
		print("broj: "+ int.Parse(this.name.Substring(this.name.Length-1)));

		basePanel.GetComponent<Game66Logic>().itemClick(this.transform.position);
		Destroy(this.gameObject);
	}
}
