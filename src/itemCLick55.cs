/*
 * Passes the digit that ends this object's name to the Game55Logic on "Base", which decides
 * whether the pick is correct and removes the item.
 */
using UnityEngine;

public class itemCLick55 : MonoBehaviour {

	private GameObject basePanel;

	void Start () {
		basePanel = GameObject.Find("Base");
	}
	void Update () {

	}
	public void clickMe(){
		basePanel.GetComponent<Game55Logic>().itemClick(int.Parse(this.name.Substring(this.name.Length-1)));
	}
}
