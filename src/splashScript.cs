/*
 * Shows splash1.png from the data folder as an image sprite and, after five seconds or a click,
 * loads nextLevel when Vars.splashNo is 2, otherwise the main scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class splashScript : MonoBehaviour {
	float tajmer;
	public string nextLevel = "splash_2";
	// Use this for initialization
	void Start () {
		
		string path = Application.dataPath + "/splash1.png";
		var bytes = System.IO.File.ReadAllBytes( path);
		// LoadImage resizes the texture to the decoded image, so 256x256 is only a starting size.
		var texture = new Texture2D(256, 256);
		texture.LoadImage( bytes);
		
		GetComponent<Image>().sprite = Sprite.Create(texture, new Rect(0f,0f,1920f,1080f),new Vector2(1f,1f));
		
	}
	
	// Update is called once per frame
	void Update () {
		tajmer = tajmer + Time.deltaTime;
		if (tajmer > 5){
			clickMe();
		}
	}
	public void clickMe () {
		if (Vars.splashNo == 2){
			Application.LoadLevel (nextLevel);
		} else {
			Application.LoadLevel ("main");
		}
	}
}
