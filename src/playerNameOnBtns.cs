/*
 * Each fixed step, shows the player name at the slot given by the object name's last two digits,
 * if that slot exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerNameOnBtns : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		if(int.Parse(gameObject.name.Substring(gameObject.name.Length-2))<=Vars.playerName.Count-1)
			{GetComponent<Text>().text=Vars.playerName[int.Parse(gameObject.name.Substring(gameObject.name.Length-2))];}
	}
}
