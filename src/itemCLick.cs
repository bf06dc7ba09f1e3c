using UnityEngine;

//наследуем класс Monobehaviour 
//все потомки от этого класса считаются компонентами
public class itemCLick : MonoBehaviour
{
	private GameObject basePanel;
	// Use this for initialization
	void Start ()
	{
		// Looks up the object named Base once; it must exist when this starts.
		basePanel = GameObject.Find("Base");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void clickMe(){
		// Index is the last character of the object name, e.g. item3 gives 3; only single digits
		// parse.
		basePanel.GetComponent<Game22Logic>().itemClick(int.Parse(gameObject.name.Substring(gameObject.name.Length-1)));
	}
}
