/*
 * Fills this object with 77 buttons from the ButtonTopList prefab, each tagged, named by index and
 * labelled with its level, then sets the scrollbar's value to 1 and size to 0.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class toplistObj : MonoBehaviour {
	public GameObject scroller;

	// Use this for initialization
	void Start () {
		for(int i=0;i<77;i++){
			GameObject pr = Instantiate(Resources.Load("Prefabs/ButtonTopList") as GameObject);
			pr.transform.parent = this.gameObject.transform;
			pr.transform.localScale = new Vector3(1f,1f,1f);
			pr.tag = "ObjList";
			pr.name = "QuestListObj_00000000"+i;
			// Levels are numbered from 1 while i starts at 0; every label shows the same
			// Vars.score entry.
			pr.transform.Find("Text_qname").GetComponent<Text>().text = "Level " + (i+1) + " - " + Vars.score[Vars.currentPlayer] + " pts";
		}

	scroller.GetComponent<Scrollbar>().value 		= 1f;
	scroller.GetComponent<Scrollbar>().size 		= 0.5f;

	}

	// Update is called once per frame
	void Update () {

	}
}
