/*
 * A click-driven cutscene: each accepted click runs the step for the current phase, and steps show
 * or hide texts and characters, set the next phase and often queue the following step with Invoke.
 * Update counts the time since the last accepted click. After the last text, DialogDoMask sets
 * doMask on the mask controller and loads the next scene one second later.
 */
using UnityEngine;

public class d4 : MonoBehaviour {
	
	private int noClick;
	private float t;
	
	public GameObject Text4a;
	public GameObject Text4b;
	public GameObject Text4c;
	public GameObject Text4d;
	public GameObject man;
	public GameObject girl;
	public GameObject ghost;
	public GameObject ghostFx;
	public GameObject ghostBig;
	public GameObject frontStone;
	public GameObject canvasMask;
	

	
	// Use this for initialization
	void Start () {

		// Only the texts, the characters and the big ghost are hidden; ghost and frontStone keep
		// their scene state.
		Text4a.SetActive(false);
		Text4b.SetActive(false);
		Text4c.SetActive(false);
		Text4d.SetActive(false);
		man.SetActive(false);
		girl.SetActive(false);
		ghostFx.SetActive(false);
		ghostBig.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
		t += Time.deltaTime;
	}
	
	/// <summary>
	/// Both clicks and Invoke callbacks change phase, so a click may act on a phase a timer has
	/// just set.
	/// </summary>
	private int phase;
	public void clickme(){
		// t resets only on an accepted click, so, for example, clicks 0.4 and 0.9 seconds later
		// are both ignored.
		if (t < 1) return;
		t = 0;
		switch(phase){
		case 0:
			hideBigSpirit();
			break;
		case 1:
			secondPart();
			break;
		case 2:
			showText1();
			break;
		case 3:
			// The click shows the man now, so the one showText1 queued must not undo what follows.
			CancelInvoke("showMan");
			showMan();
			showText2();
			break;
		case 4:
			showText3();
			break;
		case 5:
			canvasMask.GetComponent<mskControlFirstTime>().doMask = true;
			Invoke("newLevel", 1);
			break;
		}
	}
	
	
	
	private void newLevel(){
		
		Application.LoadLevel("game55");	
	}
	
	public void DialogDoMask(){
		canvasMask.GetComponent<mskControlFirstTime>().doMask = true;
		Invoke("newLevel", 1);		
	}
	public void showBigSpirit(){
		phase = 1;
		print("faza: showBigSpirit");
		
		ghostFx.SetActive(true);
		ghostBig.SetActive(true);
	}
	public void hideBigSpirit(){
		
		ghost.SetActive(false);
		phase = 1;
		print("faza: hideBigSpirit");
		ghostFx.SetActive(false);
		ghostBig.SetActive(false);
		Invoke("secondPart", 1);
		
	}
	
	private void secondPart(){
		print("faza: secondPart");
		phase = 2;
		Text4a.SetActive(true);
		girl.SetActive(true);
		Invoke("showText1", 0.5f);
	}
	private void showText1(){
		phase = 3;
		print("faza: showText1");
		Invoke("showMan", 1.5f);
	}
	private void showMan(){
		phase = 3;
		print("faza: showMan");
		Text4c.SetActive(false);
		Text4a.SetActive(false);
		Text4b.SetActive(true);
		man.SetActive(true);
	}
	
	private bool oneTime;
	private void showText2(){
		phase = 4;
		print("faza: showText2");
		Text4a.SetActive(false);
		Text4b.SetActive(false);
		Text4c.SetActive(true);
	}
	
	private void showText3(){
		// Further clicks in phase 4 land here again, and the flag keeps DialogDoMask from being
		// queued twice.
		if (oneTime) return;
		oneTime = true;
		print("faza: showText3");
		Text4a.SetActive(false);
		Text4b.SetActive(false);
		Text4c.SetActive(false);
		Text4d.SetActive(true);
		Invoke("DialogDoMask", 3);
	}
}
