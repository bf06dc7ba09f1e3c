/*
 * Runs one player button. Each click selects the player numbered by the last character of the
 * object name and refreshes that player's name label. Two clicks within 0.3 s open the rename
 * panel and pass the number to RenamePanelOKBtn.myNo.
 */
using UnityEngine;
using UnityEngine.UI;

public class choosePlayer : MonoBehaviour {

	public GameObject playerRenamePanel,inputFieldRename;
	private float tajmer, speed;
	private int click;

	public int PlayerNumber = -1;
	private string myNumber = string.Empty;

	float tm = 0.3f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// While one click is pending, tajmer counts seconds; otherwise it is held at 0. Clicks at
		// 0 s and 0.2 s give 0.2 < 0.3, which counts as a double click.
		tajmer += Time.deltaTime*speed;
		if (click==1){speed=1f;}else{tajmer=0;speed=1;}
	}
	
	public void clickMe(){
		myNumber=gameObject.name.Substring(gameObject.name.Length-1);
		Vars.selectedPlayer=int.Parse(myNumber);
		transform.Find("TextPlayerName_0"+myNumber).gameObject.GetComponent<Text>().text=Vars.playerName[int.Parse(myNumber)];
		click++;
		checkDoubleclick();
	}
	void setNo(){
		inputFieldRename.GetComponent<InputField>().text=string.Empty;
		PlayerNumber=1;
		GameObject.Find("ButtonRenameOk").GetComponent<RenamePanelOKBtn>().myNo = int.Parse(myNumber);
		inputFieldRename.GetComponent<InputField>().ActivateInputField();
	}
	void checkDoubleclick(){

		print("click: "+click+" t: "+tajmer);
		if (click>1 && tajmer <tm ) {
			click=0;tajmer=0;
			playerRenamePanel.SetActive(true);
			setNo();
		}else if (click>1){
			// Too slow for a double click: this click starts a new one.
			click=1;tajmer=0;
		}
	}
}
