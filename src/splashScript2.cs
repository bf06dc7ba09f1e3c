/*
 * Shows splash2.png from the data folder as an image sprite and loads nextLevel after five seconds
 * or when clickMe is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class splashScript2 : MonoBehaviour {
	float tajmer;
	public string nextLevel = "splash_2";
	// Use this for initialization
	void Start () {
		
		string path = Application.dataPath + "/splash2.png";
		var bytes = System.IO.File.ReadAllBytes( path);
		var texture = new Texture2D(256, 256);
		texture.LoadImage( bytes);
		
		// The rect covers 1920x1080 pixels, so the loaded image must be at least that large.
		GetComponent<Image>().sprite = Sprite.Create(texture, new Rect(0f,0f,1920f,1080f),new Vector2(1f,1f));
		
	}
	
	// Update is called once per frame
	void Update () {
		tajmer = tajmer + Time.deltaTime;
		if (tajmer > 5){
			Application.LoadLevel (nextLevel);
		}
	}

	public void clickMe () {
		Application.LoadLevel (nextLevel);
	}
}
