using UnityEngine;

public class WindowModeLimits : MonoBehaviour {
	public GameObject infoText;

	/// <summary>
	/// Field initializers capture the window size. Update compares against it to detect a resize.
	/// </summary>
	private float xS = UnityEngine.Screen.width;
	private float yS = UnityEngine.Screen.height;
	private float rSx = 1.6f;
	private float rsY = 1f;

	private float ar = 1.77f;
	private int offsety = 144;

	// Use this for initialization
	void Start () {
		Object.DontDestroyOnLoad(this.gameObject);
		// ar comes from the desktop resolution. For example, 1920x1080 gives about 1.777.
		rSx = Screen.currentResolution.width;
		rsY = Screen.currentResolution.height;
	}
	
	// Update is called once per frame
	void Update () {
		// ar = 4 / 3  = 1.32 : 4:3 - 1/33
		// ar = 16 / 9 = 1.77 : wide - 9/16 = 0.5625
		ar = rSx / rsY;

		if(!PlayerPrefsX.GetBool("fullscreen")){
			// A width change drives the height. For example, 1280 / 1.777 gives 720.
			if(xS != UnityEngine.Screen.width){
						xS = UnityEngine.Screen.width;			
				if(xS < 1024)
					xS = 1024;

						// Whole pixels, as the screen keeps them, so the next frame sees no resize.
						yS = (int)(xS / ar);
						Screen.SetResolution((int)xS, (int)yS, false);

			}else if(yS != UnityEngine.Screen.height){
					yS = UnityEngine.Screen.height;
					// A height change drives the width. The floor is 768 - 144 = 624.
					if(yS < 768 - offsety)
						yS = 768 - offsety;
						
						xS = (int)(yS * ar);
					Screen.SetResolution((int)xS, (int)yS, false);

			}
		}else{
			// Fullscreen is reapplied at the desktop resolution every frame.
			Screen.SetResolution((int)rSx, (int)rsY, true);
		}
	}// update
}
