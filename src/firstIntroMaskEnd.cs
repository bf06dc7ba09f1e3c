using UnityEngine;

public class firstIntroMaskEnd : MonoBehaviour {

	public GameObject panelFirstIntro;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	public void firstIntroNew(){


		// The intro replays only while finishedLevel is below 2.
		if(Vars.finishedLevel<2){
			
			panelFirstIntro.SetActive(true);
			// Restarts the first layer's animation from its beginning.
			panelFirstIntro.GetComponent<Animator>().Play(0,-1,0f);
			
			panelFirstIntro.transform.Find("ButtonFirstVideo").GetComponent<firstIntroBtn>().finAnima();

		}
	}
}
