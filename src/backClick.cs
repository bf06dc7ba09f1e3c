using UnityEngine;

//наследуем класс Monobehaviour 
//все потомки от этого класса считаются компонентами
public class backClick : MonoBehaviour
{
	public GameObject basePanel;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void clickMe(){
		// The base panel must carry Game22Logic; this button counts as a miss.
		basePanel.GetComponent<Game22Logic>().backClick();
	}
}
