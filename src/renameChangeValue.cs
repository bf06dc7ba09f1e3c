using UnityEngine;
using UnityEngine.UI;

public class renameChangeValue : MonoBehaviour {

	public GameObject tekstName;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Live rename: every keystroke updates the label, the in-memory name and the saved name of the
	/// selected slot.
	/// </summary>
	public void onChangevalue(){
		tekstName.GetComponent<Text>().text = GetComponent<InputField>().text;
		Vars.playerName[Vars.selectedPlayer]=GetComponent<InputField>().text;
		PlayerPrefs.SetString("PlayerName_"+Vars.selectedPlayer.ToString(),GetComponent<InputField>().text);
	}
}
